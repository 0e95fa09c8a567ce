/*
 * Wraps an NGUI UIButton so a window can give it a click action, separate hover-enter and
 * hover-exit actions, and a "Label" child whose text and colour it can change and restore. Init
 * hooks the click and hover events, and Destruct removes those same hooks and drops the actions.
 */
using System;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows
{
    /// <summary>
    /// A window button: its NGUI button, click and hover actions and label.
    /// </summary>
    public class ButtonBase
    {
        private UIButton _button;
        private EventDelegate _clickDelegate;
        private Action _onClick;
        private Action _onHoverEnter;
        private Action _onHoverExit;
        private UILabel _label;
        private Color _labelColor;

        /// <summary>
        /// The label is the button's child named "Label", when it has one; its colour is kept for
        /// ResetLabelColor.
        /// </summary>
        public void Init(UIButton button, Action onClick)
        {
            _button = button;
            _onClick = onClick;
            // The returned delegate is kept so that Destruct can remove exactly this entry from
            // onClick.
            _clickDelegate = EventDelegate.Add(_button.onClick, ClickAction);

            var label = GOManager.GetChildByName(_button.gameObject, "Label");
            if (label != null)
            {
                _label = label.GetComponent<UILabel>();
                _labelColor = _label.color;
            }

            // Hover is hooked on the object's NGUI event listener, not on the button, and Destruct
            // unhooks this same method.
            UIEventListener.Get(_button.gameObject).onHover += HoverAction;
        }

        private void ClickAction()
        {
            if (_onClick != null)
                _onClick();
        }

        private void HoverAction(GameObject go, bool isOver)
        {
            // isOver true picks the enter action and false the exit action; either may be unset,
            // and then the hover does nothing.
            var act = isOver ? _onHoverEnter : _onHoverExit;
            if (act != null)
                act();
        }

        public UIButton GetButtonComp()
        {
            return _button;
        }

        public void SetLabel(string text)
        {
            // SetLabel, SetLabelColor and ResetLabelColor all use _label, which is set only when
            // Init found a "Label" child.
            _label.text = text;
        }

        public void SetLabelColor(Color color)
        {
            _label.color = color;
        }

        public void ResetLabelColor()
        {
            _label.color = _labelColor;
        }

        public void SetHoverEnter(Action onHoverEnter)
        {
            _onHoverEnter = onHoverEnter;
        }

        public void SetHoverExit(Action onHoverExit)
        {
            _onHoverExit = onHoverExit;
        }

        /// <summary>
        /// Unhooks the actions; the button object itself belongs to its window.
        /// </summary>
        public void Destruct()
        {
            // A ButtonBase that was never initialised has no button and nothing to unhook, so only
            // its actions are cleared.
            if (_button != null)
            {
                _button.onClick.Remove(_clickDelegate);
                UIEventListener.Get(_button.gameObject).onHover -= HoverAction;
            }
            _onClick = null;
            _onHoverEnter = null;
            _onHoverExit = null;
        }
    }
}
