/*
 * WarningWindow shows a vertical stack of WarningItem messages in a scroll panel.
 * CheckCountItemsFromStart is the entry point: it throws away the current items, has
 * WorkshopController recount the level, turns each out-of-range count into a message id and adds
 * one item for each id. It returns whether any critical message was added. Items are placed by the
 * running offset _shift, which goes back to zero when the messages are cleared. WarningItem
 * registers its fix buttons through AddFixButton as buttons of this window.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

public class WarningWindow : WindowBase {
    private ButtonBase _closeWindowButton;
    private UIScrollView _scrollViewComp;
    private UILabel _textLabel;
    private UIPanel _scrollPanel;
    private UIGrid _scrollGrid;
    private GameObject _criticalMsGo;
    private GameObject _warningMsGo;
    private List<WarningItem> _warningsList = new List<WarningItem>();
    /// <summary>
    /// _offset is the gap between messages, and _shift is how far down the next message goes.
    /// </summary>
    private float _offset = 5f;
    private float _shift;

    public WarningWindow() {
    }
    public WindowBase Init(WindowsController.WindowTidE windowtid) {
        // create ui window
        var go = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, UnityEngine.Resources.Load<UnityEngine.GameObject>("Workshop/WarningWindow"));

        var myPanel = go.GetComponent<UIPanel>();
        base.Init(myPanel, windowtid);
        _closeWindowButton = AddButton(Assets.Scripts.Core.GameObjectManager.GOManager.GetChildByName(DragContent.gameObject, "CloseWindowButton").GetComponent<UIButton>(), CloseWindowAction);
        var verticalGo = Assets.Scripts.Core.GameObjectManager.GOManager.GetChildByName(DragContent.gameObject, "Vertical");
        _scrollPanel = Assets.Scripts.Core.GameObjectManager.GOManager.GetChildByName(verticalGo, "Scroll View").GetComponent<UIPanel>();
        _scrollGrid = _scrollPanel.gameObject.GetComponent<UIGrid>();
        SetPosition(new UnityEngine.Vector3(0, -100, -355));
        return this;
    }

    public ButtonBase AddFixButton(UIButton fixButton, System.Action act) {
        return AddButton(fixButton, act);
    }

    /// <summary>
    /// Each new item goes at y=-_shift, and then the shift grows by the label height plus the
    /// offset. Example: the first item sits at y=0, and with a label 30 high the next one goes at
    /// y=-35.
    /// </summary>
    public void AddNewMessage(WarningItem.MessageTidE message) {
        var item = new WarningItem(NGUITools.AddChild(_scrollPanel.gameObject, (GameObject)(Resources.Load("Workshop/WarningMessages/Warning"))));
        item.SetMessage(message);
        _warningsList.Add(item);
        item.GetClip().transform.localPosition = new UnityEngine.Vector3(0, -_shift, 0);
        _shift += item.GetLabel().height + _offset;
    }

    public int MessageCount() {
        return _warningsList.Count;
    }

    public int MessageCount(WarningItem.TypeMessageE typeMessage) {
        return _warningsList.Where(e => e.GetMessageType() == typeMessage).ToList().Count;
    }

    /// <summary>
    /// Clips are destroyed before Destruct runs, because Destruct nulls the clip reference that
    /// GetClip returns. Resetting _shift makes the next stack start at the top.
    /// </summary>
    public void ClearAllMessages() {
        if (_warningsList.Count > 0) {
            _warningsList.ForEach(e => {
                NGUITools.Destroy(e.GetClip());
            });
        }
        _warningsList.ForEach(e => {
            e.Destruct();
        });
        _warningsList.Clear();
        _shift = 0f;
    }

    /// <summary>
    /// Clears the list, recounts the level and lists one message for each broken rule. It returns
    /// true when any critical message is listed.
    /// </summary>
    public bool CheckCountItemsFromStart() {
        ClearAllMessages();
        WorkshopController.CalculateItemsCount();
        var listTids = new List<WarningItem.MessageTidE>();
        // A people count of 1 to 100 gives no people message; counts outside that range give
        // critical messages.
        if (WorkshopController.GetPeopleCount() > 100) {
            listTids.Add(WarningItem.MessageTidE.TooManyPeopleSpawners);
        } else if (WorkshopController.GetPeopleCount() < 1) {
            listTids.Add(WarningItem.MessageTidE.VeryFewPeopleSpawners);
        }

        if (WorkshopController.GetTargetsCount() < WorkshopController.GetPeopleCount()) {
            listTids.Add(WarningItem.MessageTidE.TheNumberOfNodes);
        }

        // A count of 0 is critical, while exactly one phone gives only a warning.
        if (WorkshopController.GetTelephoneCount() == 0) {
            listTids.Add(WarningItem.MessageTidE.NoPhone);
        } else if (WorkshopController.GetTelephoneCount() <= 1) {
            listTids.Add(WarningItem.MessageTidE.VeryFewSpawnerPhones);
        }

        // Example: 120 people, 50 targets, 1 phone and 1 player give TooManyPeopleSpawners,
        // TheNumberOfNodes and VeryFewSpawnerPhones. The method then returns true because the
        // first of these is critical.
        if (WorkshopController.GetPlayersCount() <= 0) {
            listTids.Add(WarningItem.MessageTidE.NeedAddSpawnerPlayer);
        } else if (WorkshopController.GetPlayersCount() > 1) {
            listTids.Add(WarningItem.MessageTidE.TooManySpawnersPlayer);
        }

        if (listTids.Count > 0) {
            listTids.ForEach(e => {
                // The messages are added through the WindowsController singleton rather than
                // through this.
                WindowsController.Instance.WarningWindow.AddNewMessage(e);
            });
        }

        return MessageCount(WarningItem.TypeMessageE.Critical) > 0;
    }

    /// <summary>
    /// Closing the window also discards every message and its clip.
    /// </summary>
    private void CloseWindowAction() {
        HideOutWindow();
        ClearAllMessages();
    }

    /// <summary>
    /// Only the close button and the base are destructed here; items left in _warningsList are not
    /// touched.
    /// </summary>
    public override void Destruct() {
        _closeWindowButton.Destruct();
        base.Destruct();
    }
}
