/*
 * Wraps a prefab object as a menu button that can be selected and clicked. The constructor looks
 * up the named direct children once, attaches a GestureButtonInput that holds a reference back to
 * this button, and starts the button active, visible and unselected. Selected drives ShowState,
 * which switches between the Normal and Selected children and picks the label colours. MouseOver
 * and MouseOut flip Selected, and Click forwards to the click action only while Active. Part
 * returns null for a missing child, and _sign is only looked up when UObjSign exists.
 */
using System;
using App.View;
using Assets.Scripts.Char;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace App.Core.ButtonsManager
{
    /// <summary>
    /// One menu button on a prefab object with the direct children Normal and Selected (the two states),
    /// Label and LabelShadow (its text), UObjSign (the input glyph) and Pict (an arrow picture, shown
    /// while the button is selected or always after SetAlwaysShow). It is clicked by the menu
    /// keys or by a pointer click on its object; a deactivated button does not click. onOver runs
    /// each time the button becomes selected.
    /// </summary>
    public class GestureButton
    {
        private readonly GameObject _clip;
        private readonly GameObject _normal;
        private readonly GameObject _selected;
        private readonly TKText _label;
        private readonly TKText _labelShadow;
        private readonly tk2dSpriteAnimator _sign;
        private readonly GameObject _pict;
        private readonly Action _onClick;
        private readonly Action _onOver;
        /// <summary>
        /// Both colour pairs default to white text on a black shadow. The active pair is used only
        /// after SetActiveLabelColors has set _hasActiveColors.
        /// </summary>
        private Color _textColor = Color.white;
        private Color _shadowColor = Color.black;
        private Color _activeTextColor = Color.white;
        private Color _activeShadowColor = Color.black;
        /// <summary>
        /// Until this is set, a selected button keeps the normal colours.
        /// </summary>
        private bool _hasActiveColors;
        /// <summary>
        /// Once set by SetAlwaysShow, this is never cleared, and MouseOut leaves Pict showing from
        /// then on.
        /// </summary>
        private bool _alwaysShow;

        public GestureButton(GameObject clip, Action onClick, Action onOver = null, Action a3 = null, Action a4 = null, Action a5 = null)
        {
            _clip = clip;
            _onClick = onClick;
            _onOver = onOver;
            _normal = Part(clip, "Normal");
            _selected = Part(clip, "Selected");
            _label = new TKText(Part(clip, "Label"));
            _labelShadow = new TKText(Part(clip, "LabelShadow"));
            _pict = Part(clip, "Pict");
            var sign = Part(clip, "UObjSign");
            if (sign != null)
                _sign = sign.GetComponent<tk2dSpriteAnimator>();
            clip.AddComponent<GestureButtonInput>().Button = this;
            Active = true;
            Visible = true;
            // Selected is still false here, so Normal is switched on, Selected is switched off and
            // the normal colours are applied.
            ShowState();
        }

        /// <summary>
        /// Only Click reads this. It changes neither the visuals nor CanBeActive.
        /// </summary>
        public bool Active { get; private set; }

        public bool Visible { get; private set; }

        public bool Selected { get; private set; }

        /// <summary>
        /// A button whose object is switched off cannot be selected.
        /// </summary>
        public bool CanBeActive
        {
            // activeSelf is the object's own flag and ignores whether a parent object is inactive.
            get { return _clip != null && _clip.activeSelf; }
        }

        public void SetLabel(string text)
        {
            _label.SetText(text);
            // The shadow gets the same text so that it stays matched to the label.
            _labelShadow.SetText(text);
        }

        public void SetLabelColors(Color text, Color shadow)
        {
            _textColor = text;
            _shadowColor = shadow;
            // The colours are reapplied at once, so the change shows without waiting for a
            // selection change.
            ShowState();
        }

        public void SetActiveLabelColors(Color text, Color shadow)
        {
            _activeTextColor = text;
            _activeShadowColor = shadow;
            _hasActiveColors = true;
            ShowState();
        }

        public void SetAnimation(string clipName)
        {
            if (_sign != null)
                _sign.Play(clipName);
        }

        public void SetActivate(bool value)
        {
            // Only the flag changes; the object stays visible and can still be selected.
            Active = value;
        }

        public void SetVisible(bool value)
        {
            Visible = value;
            GOManager.SetActive(_clip, value);
        }

        public GameObject GetNormalClip()
        {
            // Falls back to the whole object when there is no Normal child.
            return _normal ?? _clip;
        }

        public void MouseOver(LocalPlayerControll player = null)
        {
            // Runs on every call, even when the button is already selected, so onOver can fire
            // repeatedly.
            Selected = true;
            ShowState();
            if (_onOver != null)
                _onOver();
        }

        public void MouseOut(LocalPlayerControll player = null)
        {
            Selected = false;
            ShowState();
            // Pict is hidden on deselect unless SetAlwaysShow has been called.
            if (!_alwaysShow)
                GOManager.SetActive(_pict, false);
        }

        public void SetAlwaysShow()
        {
            _alwaysShow = true;
            EnablePict();
        }

        public void EnablePict()
        {
            GOManager.SetActive(_pict, true);
        }

        public void Click()
        {
            // Does nothing when the button is deactivated or has no click action.
            if (Active && _onClick != null)
                _onClick();
        }

        private static GameObject Part(GameObject clip, string name)
        {
            // Transform.Find with a plain name searches only the direct children.
            var part = clip.transform.Find(name);
            return part == null ? null : part.gameObject;
        }

        private void ShowState()
        {
            GOManager.SetActive(_normal, !Selected);
            GOManager.SetActive(_selected, Selected);
            // For example, a selected button with no active colours set still shows _textColor and
            // _shadowColor.
            var useActive = Selected && _hasActiveColors;
            _label.SetColor(useActive ? _activeTextColor : _textColor);
            _labelShadow.SetColor(useActive ? _activeShadowColor : _shadowColor);
        }
    }
}
