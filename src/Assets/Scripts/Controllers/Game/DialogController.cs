/*
 * Shows a speech bubble. ShowDialogText wraps the text at about 30 characters per line, then
 * queues one task for each growing two-character prefix, and every step uppercases the text and
 * resizes the sliced background to fit it. ShowDialogTextAndRemoveOnTimer also adds a timer,
 * advanced from FixedUpdate, that calls Hide, and Hide fades the root out before clearing it. Init
 * must run first, and Destruct releases the timers, tasks, fade and root object.
 */
using App.View;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core;
using Assets.Scripts.Core.Effects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.TaskManager;
using Assets.Scripts.Npc;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
    public class DialogController : MonoBehaviour
    {
        private GameObject _clip;
        private GameObject _bg;
        private tk2dSlicedSprite _bgSliced;
        private tk2dSpriteAnimator _bgSlicedAnim;
        private TKText _message;
        private TaskExecutor _taskExecutor = new TaskExecutor();
        /// <summary>
        /// Timers created by AddTimer; each is advanced once per FixedUpdate, and all are dropped
        /// by DeleteTimers or Destruct.
        /// </summary>
        private List<TimerCustom> _timerList = new List<TimerCustom>();

        private string _text;

        private bool _isDialogVisible;
        public Action Oncomplete;
        private Alpha alpha;
        /// <summary>
        /// Number of wrapped lines in the current message; SetDialogText uses it to set the
        /// background height.
        /// </summary>
        private int _countLines;

        

        /// <summary>
        /// Must run before any show call: it hides the root and resolves the Bg and Message
        /// children that the other methods use.
        /// </summary>
        public void Init()
        {
            _clip = gameObject;
            _clip.SetActive(false);

            _bgSliced = ((GOManager.GetChildByName(_clip, "Bg")).GetComponent<tk2dSlicedSprite>());
            _bgSliced.gameObject.active = true;
            _bgSlicedAnim = ((GOManager.GetChildByName(_clip, "Bg")).GetComponent<tk2dSpriteAnimator>());
            _message = new TKText(GOManager.GetChildByName(_clip, "Message"), false);
            _message.SetText(string.Empty, false, new Color());
        }

        public void ShowDialogTextAndRemoveOnTimer(string tweenString, int delay = 150)
        {
            // A dialog still on screen, even one that is fading out, makes the call a no-op, so
            // bubbles never overlap.
            if(_isDialogVisible)
            {
                return;
            }

            Console.WriteLine(tweenString);
            ShowDialogText(tweenString);
            // Display time grows with text length: with the default 150 and a 20-character string,
            // the timer gets 150 + 20 * 4 = 230.
            AddTimer(delay + (tweenString.Length * 4), Hide);
        }

        public void ShowDialogText(string tweenString)
        {
            _clip.SetActive(true);
            _isDialogVisible = true;
            if(_bgSlicedAnim.GetClipByName("Bg") != null)
                _bgSlicedAnim.Play("Bg");
            // Control for plain message
            int maxLine = 30; // 29 + 1 symbol
            string[] words = tweenString.Split(' ');
            _countLines = 0;
            StringBuilder sb = new StringBuilder();
            string line = string.Empty;
            foreach (string word in words)
            {
                // The line carries a trailing space that the test counts: a 22-character line plus
                // a 9-character word gives 31, which is over 30, so a new line starts.
                if((line + word).Length > maxLine)
                {
                    sb.AppendLine(line);
                    ++_countLines;
                    line = string.Empty;
                }
                line += string.Format("{0} ", word);
            }

            if (line.Length > 0)
            {
                ++_countLines;
                sb.AppendLine(line);
            }

            tweenString = sb.ToString().TrimEnd();

            // Discards reveal steps still pending from a previous message before queuing the new
            // ones.
            _taskExecutor.Clean();
            _message.SetText(string.Empty, false, new Color());
            _message.SetMaxChars(tweenString.Length + 1);
            int charsPerStep = 2;
            // For a 7-character text the loop queues prefixes of 2, 4 and 6, and the final task
            // below adds the odd last character.
            int steps = (tweenString.Length / charsPerStep);
            for (int i = 1; i <= steps; ++i)
            {
                _taskExecutor.AddInstantTask(new TaskAction(SetDialogText, tweenString.Substring(0, i * charsPerStep)));
            }
            _taskExecutor.AddInstantTask(new TaskAction(SetDialogText, tweenString));
        }

        public void Hide()
        {
            // The OnFadeOut callback clears the text and deactivates the root, and only then
            // resets the visibility flag.
            alpha = new Alpha(_clip);
            alpha.SetAlpha(1);
            alpha.OnFadeOut = () =>
            {
                alpha.Destruct();
                SetDialogText(string.Empty);
                _clip.SetActive(false);
                _isDialogVisible = false;
            };
            alpha.FadeOut(0, 20);
        }

        public void Destruct()
        {
            _message = null;
            _bgSliced = null;
            _timerList.Clear();
            _taskExecutor.Clean();
            _taskExecutor.Destruct();
            if (alpha != null)
                alpha.Destruct();
            GOManager.Destroy(_clip);
        }

        private void PlaySound()
        {
        }

        private void SetDialogText(string text)
        {
            _message.SetText(text.ToUpper(), false, new Color());
            _bgSliced.gameObject.active = true;
            // Width is the rendered text plus 10 units of padding, and height is 11 units per
            // line, so three lines give 33.
            Vector2 dimensions = new Vector2(_message.GetTextMeshRenderer().bounds.size.x + 10f, _countLines * 11);
            _bgSliced.dimensions = dimensions;
        }

        void AddTimer(int cnt, Action onComplete, bool nullAfterComplete = true)
        {
            TimerCustom timer = new TimerCustom();
            timer.InitTimer(cnt, () =>
            {
                if (onComplete != null)
                    onComplete();
            }, nullAfterComplete);
            _timerList.Add(timer);
        }

        public void FixedUpdate()
        {
            for (int i = 0; i < _timerList.Count; ++i)
                _timerList[i].ProcessTimer();
        }

        public void DeleteTimers()
        {
            _timerList.Clear();
        }
    }
}
