/*
 * Builds and runs the workshop tool picker: a window loaded from a prefab with four category tabs,
 * a scroll grid of tool items, a search filter, paging buttons, and buttons that slide the window
 * out of view and back. Every tool prefab is instantiated once into the grid during Init and
 * wrapped in a ScrollItemBase. After that, items are only moved between the grid and a hidden
 * cache container, never destroyed by this class. Category panels such as ConstructionPanel call
 * ResetItems, then AddItemToScrollGrid for each chosen item, then ApplyItems, and the search
 * filter works on top of that selection.
 */
using Assets.Scripts.Core;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using Assets.Scripts.Workshop.Windows.ToolsSelectorPanels;
using Holoville.HOTween;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ToolSelectorWindow : WindowBase
{

    private ButtonBase _constructionButton;
    private ButtonBase _peopleButton;
    private ButtonBase _furnitureButton;
    private ButtonBase _trapsButton;

    private ButtonBase _hideButton;
    private ButtonBase _showButton;
    private ButtonBase _backButton;
    private ButtonBase _nextButton;

    private ButtonBase _clearFilerButton;
    private ButtonBase _layersButton;

    private ConstructionPanel _constructionPanel;
    private PeoplePanel _peoplePanel;
    private FurniturePanel _furniturePanel;
    private TrapsPanel _trapsPanel;
    private SearchFilterPanel _searchFilterPanel;

    /// <summary>
    /// Every item loaded in Init, in load order. Nothing in this class filters or reorders it.
    /// </summary>
    private List<ScrollItemBase> _allItemsList = new List<ScrollItemBase>();
    /// <summary>
    /// Items the current panel placed in the grid. An empty search restores exactly this set.
    /// </summary>
    private List<ScrollItemBase> _currentActiveItems = new List<ScrollItemBase>();
    /// <summary>
    /// Items the last search placed in the grid. Each new search parks them in the cache first.
    /// </summary>
    private List<ScrollItemBase> _filteredItems = new List<ScrollItemBase>();

    private UIGrid _scrollGrid;
    private UIPanel _scrollPanel;
    private UIScrollView _scrollViewComp;
    private UIScrollBar _scrollBar;

    private CurrentPanelsE _currentPanel;
    /// <summary>
    /// Parent for items that are not shown. Reparenting an item here removes it from the grid and
    /// from the child count used for paging.
    /// </summary>
    private GameObject _cacheContainer;

    enum CurrentPanelsE
    {
        No, ConstructionPanel, PeoplePanel, FurniturePanel, TrapsPanel
    }

    public ToolSelectorWindow()
    {
    }

    /// <summary>
    /// Returns itself so the caller can keep the initialised window. LoadObjectsToMemory runs
    /// before ChangePanel, so a panel that filters on show, as ConstructionPanel does, finds the
    /// items already loaded.
    /// </summary>
    public WindowBase Init(WindowsController.WindowTidE windowtid)
    {
        var clip = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/ToolSelectorWindow")).GetComponent<UIPanel>();
        base.Init(clip, windowtid);

        _constructionButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "ConstructionButton").GetComponent<UIButton>(), ConstructionButtonClick);
        _constructionButton.SetLabel(Lang.Transl("construction").ToUpper());

        _peopleButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "PeopleButton").GetComponent<UIButton>(), PeopleButtonClick);
        _peopleButton.SetLabel(Lang.Transl("people").ToUpper());

        _furnitureButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "FurnitureButton").GetComponent<UIButton>(), FurnitureButtonClick);
        _furnitureButton.SetLabel(Lang.Transl("Furniture").ToUpper());

        _trapsButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "TrapsButton").GetComponent<UIButton>(), TrapsButtonClick);
        _trapsButton.SetLabel(Lang.Transl("Traps").ToUpper());

        _backButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "BackButton").GetComponent<UIButton>(), BackButtonClick);
        _nextButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "NextButton").GetComponent<UIButton>(), NextButtonClick);

        _hideButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "HidePanelButton").GetComponent<UIButton>(), HideWindow);
        _showButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "ShowPanelButton").GetComponent<UIButton>(), ShowWindow);

        _clearFilerButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "ClearFilerButton").GetComponent<UIButton>(), ClearFilter);
        _layersButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "LayersButton").GetComponent<UIButton>(), SwitchLayer);

        _constructionPanel = new ConstructionPanel(GOManager.GetChildByName(DragContent.gameObject, "ConstructionGroup"), this);
        _peoplePanel = new PeoplePanel(GOManager.GetChildByName(DragContent.gameObject, "PeopleGroup"), this);
        _furniturePanel = new FurniturePanel(GOManager.GetChildByName(DragContent.gameObject, "FurnitureGroup"), this);
        _trapsPanel = new TrapsPanel(GOManager.GetChildByName(DragContent.gameObject, "TrapsGroup"), this);
        _searchFilterPanel = new SearchFilterPanel(GOManager.GetChildByName(DragContent.gameObject, "SearhInput"), this);
        _cacheContainer = GOManager.GetChildByName(DragContent.gameObject, "CacheContainer");

        var horizontal = GOManager.GetChildByName(DragContent.gameObject, "Horizontal");

        _scrollPanel = GOManager.GetChildByName(horizontal, "Scroll View").GetComponent<UIPanel>();
        _scrollBar = GOManager.GetChildByName(DragContent.gameObject, "ContentScroller").GetComponent<UIScrollBar>();
        // The grid and scroll view sit on the same object as the scroll panel, so items parented
        // to the grid are the children counted in UpdateScrollBarValue.
        _scrollGrid = _scrollPanel.gameObject.GetComponent<UIGrid>();
        _scrollViewComp = _scrollPanel.GetComponent<UIScrollView>();

        LoadObjectsToMemory();
        ShowInWindow(null);

        SetPosition(new Vector3(-640, -360, -355));

        // _currentPanel still holds its default No here, so the same-panel guard in ChangePanel
        // does not skip this first call.
        ChangePanel(CurrentPanelsE.FurniturePanel);
        return this;
    }

    /// <summary>
    /// Returns the live list rather than a copy, so any change a caller makes affects every later
    /// filter and reset.
    /// </summary>
    public List<ScrollItemBase> GetAllItemsList()
    {
        return _allItemsList;
    }

    public void SwitchLayer()
    {
        WindowsController.SwitchWindowVisible(WindowsController.WindowTidE.LayersWindow);
    }

    /// <summary>
    /// Keeps load order. An item whose bookmark list holds several groups is returned for a request
    /// for any of them.
    /// </summary>
    public List<ScrollItemBase> GetFilteredItems(WorkshopSelectorObject.TypeGroupE filterType)
    {
        var returnList = new List<ScrollItemBase>();
        _allItemsList.ForEach((e) =>
        {
            if (e.GetBookmarksList().Contains(filterType))
                returnList.Add(e);
        });
        return returnList;
    }

    private void LoadObjectsToMemory()
    {
        string file = "Workshop/Tools";
        // Prefabs tagged EditorOnly are dropped before instantiation. Each remaining prefab gets
        // one instance under the grid.
        GameObject[] objs = Resources.LoadAll<GameObject>(file);
        var tools = objs.ToList();
        tools.RemoveAll(e=>e.tag == "EditorOnly");
        foreach (var go in tools)
        {
            var obj = NGUITools.AddChild(_scrollGrid.gameObject, go);                
            _allItemsList.Add(new ScrollItemBase(obj));
        }
    }

    /// <summary>
    /// Any running tween on the clip is killed first, so rapid hide/show clicks don't fight over
    /// localPosition. The window keeps its local y and slides only along x.
    /// </summary>
    private void HideWindow()
    {
        // Slides the window to x -1280 over half a second, with z set to -3.
        HOTween.Kill(Clip.transform);
        HOTween.To(Clip.transform, 0.5f, new TweenParms()
            .Prop("localPosition", new Vector3(-1280, Clip.transform.localPosition.y, -3))
            .Ease(EaseType.EaseInOutSine));
    }

    private void ShowWindow()
    {
        // Slides the window back to x 0 with z -3, easing only at the start of the move.
        HOTween.Kill(Clip.transform);
        HOTween.To(Clip.transform, 0.5f, new TweenParms()
          .Prop("localPosition", new Vector3(0f, Clip.transform.localPosition.y, -3))
          .Ease(EaseType.EaseInSine));
    }

    /// <summary>
    /// Asking for the panel already current does nothing. Otherwise all four panels are hidden
    /// before the chosen one is shown, so only the chosen panel is left shown.
    /// </summary>
    private void ChangePanel(CurrentPanelsE panel)
    {
        if (_currentPanel == panel) return;
        _currentPanel = panel;
        ApplyButtonsLock(panel);

        _constructionPanel.HidePanel();
        _peoplePanel.HidePanel();
        _furniturePanel.HidePanel();
        _trapsPanel.HidePanel();

        if (panel == CurrentPanelsE.ConstructionPanel)
        {
            _constructionPanel.ShowPanel();
        }
        else if (panel == CurrentPanelsE.PeoplePanel)
        {
            _peoplePanel.ShowPanel();
        }
        else if (panel == CurrentPanelsE.FurniturePanel)
        {
            _furniturePanel.ShowPanel();
        }
        else if (panel == CurrentPanelsE.TrapsPanel)
        {
            _trapsPanel.ShowPanel();
        }
    }

	public void ShowClearFilterButton(bool state)
	{
		_clearFilerButton.GetButtonComp().gameObject.SetActive(state);
	}

	public void ClearFilter()
	{
		_searchFilterPanel.ClearFilter();
		ShowClearFilterButton(false);
	}

	/// <summary>
	/// Matching is a case-insensitive substring test on GetName, so with str "wal" an item named
	/// StoneWall stays in the grid. A non-empty string searches _allItemsList, so results can come
	/// from every category, not only the current panel. An empty string matches every item, so it
	/// puts the whole current selection back.
	/// </summary>
	public void ApplyFilter(string str)
	{
		var selectedList = new List<ScrollItemBase>();

        // Previous matches are parked first, so items matched by an older, broader search do not
        // stay in the grid.
        _filteredItems.ForEach(e=>GOManager.SetParent(_cacheContainer, e.Clip, false));
        _filteredItems.Clear();

		if (String.IsNullOrEmpty(str))
		{
			selectedList = _currentActiveItems;
			ShowClearFilterButton(false);
		}
		else
		{
			selectedList = _allItemsList;
			ShowClearFilterButton(true);
		}

		foreach (var item in selectedList)
		{
			if (!item.GetName().ToLower().Contains(str.ToLower()))
			{
                GOManager.SetParent(_cacheContainer, item.Clip, false);
			}
			else
			{
                GOManager.SetParent(_scrollGrid.gameObject, item.Clip, false);
			    _filteredItems.Add(item);
			}
		}

        ApplyItems();
	}

    /// <summary>
    /// Only the tab of the shown panel is disabled. Unlike ConstructionPanel, no label colour is
    /// changed here.
    /// </summary>
    private void ApplyButtonsLock(CurrentPanelsE panel)
    {
        _constructionButton.GetButtonComp().isEnabled = panel != CurrentPanelsE.ConstructionPanel;
        _peopleButton.GetButtonComp().isEnabled = panel != CurrentPanelsE.PeoplePanel;
        _furnitureButton.GetButtonComp().isEnabled = panel != CurrentPanelsE.FurniturePanel;
        _trapsButton.GetButtonComp().isEnabled = panel != CurrentPanelsE.TrapsPanel;
    }

    /// <summary>
    /// Empties the grid by clearing the filter, parking every item in the cache and emptying the
    /// active list, ready for AddItemToScrollGrid.
    /// </summary>
    public void ResetItems()
    {
        ClearFilter();
        _allItemsList.ForEach((e)=>GOManager.SetParent(_cacheContainer, e.Clip, false));
        _currentActiveItems.Clear();
    }

    /// <summary>
    /// Call this after changing the grid's children. Reposition lays the children out first, so the
    /// scroll view updates its bounds and scrollbars from the new layout before resetting its
    /// position.
    /// </summary>
    public void ApplyItems()
    {
        _scrollGrid.Reposition();
        _scrollViewComp.UpdatePosition();
        _scrollViewComp.UpdateScrollbars();
        _scrollViewComp.ResetPosition();
    }

    /// <summary>
    /// No duplicate check is made, so adding the same item twice lists it twice in
    /// _currentActiveItems.
    /// </summary>
    public void AddItemToScrollGrid(ScrollItemBase obj)
    {
        GOManager.SetParent(_scrollGrid.gameObject, obj.Clip, false);
        _currentActiveItems.Add(obj);            
    }

    private void ConstructionButtonClick()
    {
        ChangePanel(CurrentPanelsE.ConstructionPanel);
    }

    private void PeopleButtonClick()
    {
        ChangePanel(CurrentPanelsE.PeoplePanel);
    }

    private void FurnitureButtonClick()
    {
        ChangePanel(CurrentPanelsE.FurniturePanel);
    }

    private void TrapsButtonClick()
    {
        ChangePanel(CurrentPanelsE.TrapsPanel);
    }

	private void BackButtonClick()
	{
		UpdateScrollBarValue(-1);
	}

	private void NextButtonClick()
	{
		UpdateScrollBarValue(+1);
	}

	private void UpdateScrollBarValue(int direction)
	{
		var childCount = _scrollPanel.gameObject.transform.childCount;
		// Ten children is the smallest count that pages. Below ten the guard returns early, which
		// also keeps the divisor childCount - 9 from reaching zero or going negative.
		if (childCount < 10)
			return;

		// With 14 children the step is 1/5 = 0.2. Next from 0.9 would pass 1, so the value is set
		// to 1. Back from 0.1 would drop below 0, so the value is set to 0.
		var step = 1.0f / (childCount - 9);
		var curValue = _scrollBar.value;

		if (direction < 0)
		{				
			if ((curValue - step) >= 0)
				curValue += (step * direction);
			else
				curValue = 0;
		}
		else
		{
			if ((curValue + step) <= 1)
				curValue += (step * direction);
			else
				curValue = 1;				
		}
		_scrollBar.value = curValue;
	}

    /// <summary>
    /// Clears both item lists and drops the grid, panel and cache references before the base
    /// teardown. The item game objects are not destroyed in this method.
    /// </summary>
    public override void Destruct()
    {
        _allItemsList.Clear();
        _currentActiveItems.Clear();
        _scrollGrid = null;
        _scrollPanel = null;
        _cacheContainer = null;
        base.Destruct();
    }
}
