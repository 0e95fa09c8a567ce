/*
 * Shows a tooltip-style hint near the mouse after a delay and hides it after another delay, using
 * its own list of tick timers. Init registers UpdateTimers with FrameCreator, and Destruct removes
 * it; each UpdateTimers call processes every pending TimerCustom. ShowHint and HideHint each
 * cancel all pending timers before queueing one, so only the latest request runs. When a show
 * timer fires, the message is picked from HintMessageTidE and translated, the window height grows
 * to fit, and the window is placed relative to the cursor before showing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using App.View;
using Assets.Scripts.Core;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Npc;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

public class HintWindow : WindowBase
{
    #region Enums

    /// <summary>
    /// Grouped by editor category; None leaves the label text unchanged in SetMessage.
    /// </summary>
    public enum HintMessageTidE
    {
        None,
        People_Nodes,
        People_Specil,
        People_Crowd,
        People_Animals,
        People_Template,

        Trap_Active,
        Trap_Timing,
        Trap_HideBody,
        Trap_Damage,
        Trap_Items,
        Trap_Template,

        Furniture_Decor,
        Furniture_Furniture,
        Furniture_Equipment,
        Furniture_Backyard,
        Furniture_Template,

        Construction_Walls,
        Construction_Background,
        Construction_Structure,
        Construction_Floor,
        Construction_Template
    }

    #endregion

    #region members and Constructor

    private UILabel _label;

    /// <summary>
    /// Delays are in TimerCustom ticks: 60 before a first show, 30 when replacing a visible hint,
    /// and 50 before hiding. SHIFT is the extra height added when the label is taller than the
    /// window.
    /// </summary>
    private const int DELAY_SHOW = 60;
    private const int DELAY_IF_SHOW = 30;
    private const int DELAY_HIDE = 50;
    private const int SHIFT = 5;

    private List<TimerCustom> _timerList = new List<TimerCustom>();
    /// <summary>
    /// The prefab's original DragContent height, used as the minimum the window returns to before
    /// each resize.
    /// </summary>
    private int _cachedHeight;

    private NGUITextLabel _textLabel;
    /// <summary>
    /// Set when a hint shows and reset to None when it hides.
    /// </summary>
    private HintWindow.HintMessageTidE _currentMessageTid;


    #endregion

    #region Public and private methods

    public WindowBase Init(WindowsController.WindowTidE windowtid)
    {
        var panel = NGUITools
            .AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/HintWindow")).GetComponent<UIPanel>();
        base.Init(panel, windowtid);

        // Both label fields are set only when the Label child exists.
        var label = GOManager.GetChildByName(DragContent.gameObject, "Label");
        if (label != null)
        {
            _label = label.GetComponent<UILabel>();
            _textLabel = new NGUITextLabel(label, false);
        }

        SetPosition(new Vector3(0, -100));

        // Captured once after base.Init so every resize starts from the prefab height.
        _cachedHeight = DragContent.height;

        // Timers advance only through this registration.
        FrameCreator.AddFixed(UpdateTimers);

        return this;
    }

    /// <summary>
    /// Resets to the cached height first so a short hint does not keep the size of a longer
    /// previous one. Example: a cached height of 80 and a label 120 high give 125; a label 60 high
    /// leaves 80.
    /// </summary>
    private void UpdateSizeDragContent()
    {
        DragContent.height = _cachedHeight;

        if (DragContent.height < _label.height)
        {
            DragContent.height = _label.height + SHIFT;
        }
    }

    /// <summary>
    /// Each string goes through SetLabel, which translates it, so the English text also acts as the
    /// translation key; the template cases use the enum name as the key.
    /// </summary>
    private void SetMessage(HintMessageTidE tid)
    {
        switch (tid)
        {
            case HintMessageTidE.People_Nodes:
                SetLabel("People walk between these points to stand, chill, dance and so on.");
                break;
            case HintMessageTidE.People_Specil:
                SetLabel("People with specific behavior. Security will attack nearby player etc.");
                break;
            case HintMessageTidE.People_Crowd:
                SetLabel("Common people who like to party.");
                break;
            case HintMessageTidE.People_Animals:
                SetLabel("Domestic animals with a temper.");
                break;
            case HintMessageTidE.People_Template:
                SetLabel("People in groups gathered by their kind.");
                break;
            case HintMessageTidE.Construction_Structure:
                SetLabel("Doors and gates. Doors have to be placed between two walls to work properly. Different doors for vertical and horizontal walls.");
                break;
            case HintMessageTidE.Construction_Walls:
                SetLabel("Select wall, LM click, hold and drag to draw the wall on your level. RM click to exit draw mode. LM click and hold on the wall to drag it around.");
                break;
            case HintMessageTidE.Construction_Floor:
                SetLabel("Select tile, LM click, hold and drag to draw the floor on your level. RM click to exit draw mode. LM click and hold on the floor to drag it around."); 
                break;
            case HintMessageTidE.Construction_Background:
                SetLabel("Backdrops for your party.");
                break;
            case HintMessageTidE.Construction_Template:
                SetLabel("Construction_Template");
                break;

            case HintMessageTidE.Furniture_Decor:
                SetLabel("Items that help create a positive atmosphere.");
                break;
            case HintMessageTidE.Furniture_Equipment:
                SetLabel("Capsules, phones, cars, arcade machines and other paraphernalia.");
                break;
            case HintMessageTidE.Furniture_Furniture:
                SetLabel("Make your party more comfortable for party goers."); 
                break;
            case HintMessageTidE.Furniture_Backyard:
                SetLabel("Trees, bushes and random garbage you'd find in your backyard.");
                break;
            case HintMessageTidE.Furniture_Template:
                SetLabel("Furniture_Template");
                break;

            case HintMessageTidE.Trap_Active:
                SetLabel("Activated and ready to inflict damage. Can kill a player.");
                break;
            case HintMessageTidE.Trap_Damage:
                SetLabel("Kill instantly. Drive, fall on, burn, slice and kill people in different ways.");
                break;
            case HintMessageTidE.Trap_HideBody:
                SetLabel("The player can hide bodies here.");
                break;
            case HintMessageTidE.Trap_Items:
                SetLabel("Can help the player to win.");
                break;
            case HintMessageTidE.Trap_Timing:
                SetLabel("Require activation and time to charge. Inflict damage to nearby people.");
                break;
            case HintMessageTidE.Trap_Template:
                SetLabel("Trap_Template");
                break;

            default:
                break;
        }

    }

    /// <summary>
    /// If the hint is showing or already shown, it starts hiding and the new hint appears after 30
    /// ticks instead of 60; clearing timers first drops any pending show or hide.
    /// </summary>
    public void ShowHint(HintMessageTidE messageTid)
    {
        int delay = DELAY_SHOW;
        if (GetViewPhase() == ShowPhaseE.Showed || GetViewPhase() == ShowPhaseE.ShowIn)
        {
            HideOutWindow();
            delay = DELAY_IF_SHOW;
        }

        DeleteTimers();
        // Message, size and position are all set inside the callback, so they reflect the mouse
        // position when the delay ends, not when the request was made.
        AddTimer(delay, () =>
        {
            _currentMessageTid = messageTid;
            SetMessage(messageTid);
            UpdateSizeDragContent();
            SetInMousePosition();
            ShowInWindow();
        });
    }

    /// <summary>
    /// Maps the mouse x to 2x-640 and y to 2y-360, clamps them to ±640 and ±360, then offsets the
    /// window. Example: x=1000 maps to 1360 and is clamped to 640; because 1360 plus the width is
    /// at least 640, the window moves left by its width. The edge tests use the unclamped values.
    /// </summary>
    private void SetInMousePosition()
    {
        int height = DragContent.height;
        int width = 0;

        Vector2 position = WorkshopInputController.GetMousePosition();

        // Near the top, height becomes 0 and the window is not raised; otherwise it is raised by
        // its own height.
        if (position.y - (360 - position.y) + DragContent.height >= 360)
        {
            height = 0;
        }

        if (position.x + (position.x - 640) + DragContent.width >= 640)
        {
            width = DragContent.width;
        }

        position.x = Mathf.Clamp(position.x + (position.x - 640), -640, 640);
        position.y = Mathf.Clamp(position.y - (360 - position.y), -360, 360);
        
        DragContent.gameObject.transform.localPosition = position;
        // Subtracting (width, -height) moves the window left by width and up by height.
        DragContent.gameObject.transform.localPosition -= new Vector3(width, -height);
    }

    /// <summary>
    /// Pending show timers are dropped, so a hide issued before a show fires cancels that show.
    /// </summary>
    public void HideHint()
    {
        DeleteTimers();
        AddTimer(DELAY_HIDE, () =>
        {
            HideOutWindow();
            _currentMessageTid = HintMessageTidE.None;
        });
    }

    public override void ShowInWindow(Action onShow = null)
    {
        base.ShowInWindow(onShow);
    }

    public override void HideOutWindow(Action onHide = null)
    {
        base.HideOutWindow(onHide);
    }

    /// <summary>
    /// Every text is translated here, so SetMessage passes keys rather than final display text.
    /// </summary>
    public void SetLabel(string text)
    {
        _textLabel.SetText(Lang.Transl(text));
    }


    /// <summary>
    /// Timers exist only in _timerList and run only when UpdateTimers processes them.
    /// </summary>
    public void AddTimer(int ticks, Action onComplete, bool nullAfterComplete = true)
    {
        TimerCustom timer = new TimerCustom();
        timer.InitTimer(ticks, onComplete, nullAfterComplete);
        _timerList.Add(timer);
    }

    /// <summary>
    /// Iterates by index over the live list and calls ProcessTimer on each entry; finished timers
    /// are not removed here, only by DeleteTimers.
    /// </summary>
    public void UpdateTimers()
    {
        for (int i = 0; i < _timerList.Count; i++)
        {
            _timerList[i].ProcessTimer();
        }
    }

    public void DeleteTimers()
    {
        _timerList.Clear();
    }
    #endregion

    #region BaseDestructor

    /// <summary>
    /// Unregisters the tick callback before base teardown so timers stop being processed.
    /// </summary>
    public override void Destruct()
    {
        FrameCreator.RemoveFixed(UpdateTimers);

        base.Destruct();
    }
    #endregion
}
