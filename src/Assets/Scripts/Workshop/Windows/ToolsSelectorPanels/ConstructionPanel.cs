/*
 * Drives the construction tab of the tool selector, where five bookmark buttons each narrow the
 * shared scroll grid of ToolSelectorWindow to one object group. The buttons are found as children
 * of the clip by name. A click goes through ChangeBookmark, which disables the pressed button,
 * empties the grid with ResetItems, collects matching items with GetFilteredItems, sorts them,
 * re-adds them with AddItemToScrollGrid and finishes with ApplyItems. Hovering a button shows its
 * hint in the hint window, and leaving it hides the hint. Opening the panel always starts on
 * Walls.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
	public class ConstructionPanel : PanelBase
	{
		/// <summary>
		/// The field of this type starts at No, the enum default, until ShowPanel or a button click
		/// sets one of the five button bookmarks.
		/// </summary>
		enum CurrentbookmarksE
		{
			No, All, Template, Walls, Floor, Structure, Background
		}

		private ButtonBase _wallsButton;
		private ButtonBase _backgroundButton;
		private ButtonBase _structureButton;
		private ButtonBase _floorButton;
		private ButtonBase _templateButton;

		private CurrentbookmarksE _currentBookmark;
		/// <summary>
		/// Label colour given to the button of the active bookmark, which is also the one disabled.
		/// </summary>
		private Color _colorLabel = Color.white;
		public ConstructionPanel(GameObject clip, WindowBase window)
			: base(clip, window)
		{
			// For every button, the child name passed to GetChildByName and the translation key
			// are the same word, and the translated label is upper-cased.
			_wallsButton = AddButton(GOManager.GetChildByName(Clip.gameObject, "Walls").GetComponent<UIButton>(), WallsButtonClick);
			_wallsButton.SetHoverEnter(WallsHoverEnter);
			_wallsButton.SetHoverExit(WallsHoverExit);
			_wallsButton.SetLabel(Lang.Transl("Walls").ToUpper());
			_backgroundButton = AddButton(GOManager.GetChildByName(Clip.gameObject, "Background").GetComponent<UIButton>(), BackgroundButtonClick);
			_backgroundButton.SetHoverEnter(BackgroundHoverEnter);
			_backgroundButton.SetHoverExit(BackgroundHoverExit);
			_backgroundButton.SetLabel(Lang.Transl("Background").ToUpper());
			_structureButton = AddButton(GOManager.GetChildByName(Clip.gameObject, "Structure").GetComponent<UIButton>(),StructureButtonClick);
			_structureButton.SetHoverEnter(StructureHoverEnter);
			_structureButton.SetHoverExit(StructureHoverExit);
			_structureButton.SetLabel(Lang.Transl("Structure").ToUpper());
			_floorButton = AddButton(GOManager.GetChildByName(Clip.gameObject, "Floor").GetComponent<UIButton>(),FloorButtonClick);
			_floorButton.SetHoverEnter(FloorHoverEnter);
			_floorButton.SetHoverExit(FloorHoverExit);
			_floorButton.SetLabel(Lang.Transl("Floor").ToUpper());
			_templateButton = AddButton(GOManager.GetChildByName(Clip.gameObject, "Template").GetComponent<UIButton>(),TemplateButtonClick);
			_templateButton.SetHoverEnter(TemplateHoverEnter);
			_templateButton.SetHoverExit(TemplateHoverExit);
			_templateButton.SetLabel(Lang.Transl("Template").ToUpper());
		}

		/// <summary>
		/// ResetItems must run before any item is added, because it moves every item out of the
		/// grid and clears the window's active list, so AddItemToScrollGrid starts from an empty
		/// grid.
		/// </summary>
		private void ChangeBookmark(CurrentbookmarksE bookmark)
        {            
            _currentBookmark = bookmark;
            ApplyButtonsLock(bookmark);

            WindowsController.Instance.ToolSelectorWindow.ResetItems();

            var filteredList = new List<ScrollItemBase>();
            // Template has no branch that adds items, so choosing it leaves filteredList empty and
            // the grid shows nothing.
            if (_currentBookmark == CurrentbookmarksE.Walls)
			{
				filteredList.AddRange(
					WindowsController.Instance.ToolSelectorWindow.GetFilteredItems(WorkshopSelectorObject.TypeGroupE.Walls));
            }
            else if (_currentBookmark == CurrentbookmarksE.Background)
			{
				filteredList.AddRange(
					WindowsController.Instance.ToolSelectorWindow.GetFilteredItems(WorkshopSelectorObject.TypeGroupE.Background));
            }
            else if (_currentBookmark == CurrentbookmarksE.Structure)
			{
				filteredList.AddRange(
					WindowsController.Instance.ToolSelectorWindow.GetFilteredItems(WorkshopSelectorObject.TypeGroupE.Structure));
            }
            else if (_currentBookmark == CurrentbookmarksE.Floor)
			{
				filteredList.AddRange(
					WindowsController.Instance.ToolSelectorWindow.GetFilteredItems(WorkshopSelectorObject.TypeGroupE.Floor));
            }
            else if (_currentBookmark == CurrentbookmarksE.Template)
			{
			}

            // LINQ OrderBy is stable, so the second sort wins and ties keep the name order from
            // the first. For example, Wall10, Wall2 and Door become Door, Wall10, Wall2 by name,
            // and then Door (4), Wall2 (5), Wall10 (6) by length.
            var selectedList = filteredList.OrderBy(e => e.GetName()).ToList().OrderBy(e=>e.GetName().Length).ToList();

			selectedList.ForEach(e=>WindowsController.Instance.ToolSelectorWindow.AddItemToScrollGrid(e));

            // Relays out the grid and scroll view once, after all items are in place.
            WindowsController.Instance.ToolSelectorWindow.ApplyItems();
        }

        public override void ShowPanel()
        {
            base.ShowPanel();
			// Showing the panel always rebuilds the grid, even when Walls was already the current
			// bookmark.
			ChangeBookmark(CurrentbookmarksE.Walls);
        }

		/// <summary>
		/// The button of the given bookmark is disabled and painted with _colorLabel, and every
		/// other button is enabled with its label colour reset. When bookmark is one of the five
		/// button values, exactly one button is locked.
		/// </summary>
		private void ApplyButtonsLock(CurrentbookmarksE bookmark)
        {

            _backgroundButton.GetButtonComp().isEnabled = bookmark != CurrentbookmarksE.Background;            
			if (!_backgroundButton.GetButtonComp().isEnabled)
			{
				_backgroundButton.SetLabelColor(_colorLabel);
			}
			else
			{
				_backgroundButton.ResetLabelColor();
			}

			_wallsButton.GetButtonComp().isEnabled = bookmark != CurrentbookmarksE.Walls;
			if (!_wallsButton.GetButtonComp().isEnabled)
			{
				_wallsButton.SetLabelColor(_colorLabel);
			}
			else
			{
				_wallsButton.ResetLabelColor();
			}

			_structureButton.GetButtonComp().isEnabled = bookmark != CurrentbookmarksE.Structure;
			if (!_structureButton.GetButtonComp().isEnabled)
			{
				_structureButton.SetLabelColor(_colorLabel);
			}
			else
			{
				_structureButton.ResetLabelColor();
			}

			_floorButton.GetButtonComp().isEnabled = bookmark != CurrentbookmarksE.Floor;
			if (!_floorButton.GetButtonComp().isEnabled)
			{
				_floorButton.SetLabelColor(_colorLabel);
			}
			else
			{
				_floorButton.ResetLabelColor();
			}

			_templateButton.GetButtonComp().isEnabled = bookmark != CurrentbookmarksE.Template;
			if (!_templateButton.GetButtonComp().isEnabled)
			{
				_templateButton.SetLabelColor(_colorLabel);
			}
			else
			{
				_templateButton.ResetLabelColor();
			}
		}

		private void WallsButtonClick()
		{
		    ChangeBookmark(CurrentbookmarksE.Walls);
		}

		private void BackgroundButtonClick()
		{
			ChangeBookmark(CurrentbookmarksE.Background);
		}

		private void StructureButtonClick()
		{
			ChangeBookmark(CurrentbookmarksE.Structure);
		}

		private void FloorButtonClick()
		{
			ChangeBookmark(CurrentbookmarksE.Floor);
		}

		private void TemplateButtonClick()
		{
			ChangeBookmark(CurrentbookmarksE.Template);
		}

		/// <summary>
		/// Each enter handler shows the hint for its own group, and every exit handler calls
		/// HideHint.
		/// </summary>
		private void WallsHoverEnter()
		{
			WindowsController.Instance.HintWindow.ShowHint(HintWindow.HintMessageTidE.Construction_Walls);
		}

		private void WallsHoverExit()
		{
			WindowsController.Instance.HintWindow.HideHint();
		}

		private void FloorHoverEnter()
		{
			WindowsController.Instance.HintWindow.ShowHint(HintWindow.HintMessageTidE.Construction_Floor);
		}

		private void FloorHoverExit()
		{
			WindowsController.Instance.HintWindow.HideHint();
		}

		private void StructureHoverEnter()
		{
			WindowsController.Instance.HintWindow.ShowHint(HintWindow.HintMessageTidE.Construction_Structure);
		}

		private void StructureHoverExit()
		{
			WindowsController.Instance.HintWindow.HideHint();
		}

		private void BackgroundHoverEnter()
		{
			WindowsController.Instance.HintWindow.ShowHint(HintWindow.HintMessageTidE.Construction_Background);
		}

		private void BackgroundHoverExit()
		{
			WindowsController.Instance.HintWindow.HideHint();
		}

		private void TemplateHoverEnter()
		{
			WindowsController.Instance.HintWindow.ShowHint(HintWindow.HintMessageTidE.Construction_Template);
		}

		private void TemplateHoverExit()
		{
			WindowsController.Instance.HintWindow.HideHint();
		}

        public override void Destruct()
        {
            base.Destruct();
        }
    }
}
