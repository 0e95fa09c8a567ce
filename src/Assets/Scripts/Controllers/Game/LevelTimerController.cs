/*
 * Counts a level's time limit down in seconds, shows it as two-digit minutes and seconds on paired
 * text and shadow meshes, and calls a one-shot callback when it runs out. Init looks up the Title
 * and Timer children once and takes the sprite animator from the parent object. SetLevelTimer arms
 * the countdown. DecreaseTimer does the counting, either every frame from Update with
 * Time.deltaTime or by hand after SetManualTimer(true). As the time gets low the parent's
 * animation speeds up, and it is set to 0 fps when time reaches zero.
 */
using System;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using UnityEngine;



namespace Assets.Scripts.Controllers.Game
{

    public class LevelTimerController : MonoBehaviour
    {
        private GameObject _timer;
        private tk2dTextMesh _minText;
        private tk2dTextMesh _minShadow;
        private tk2dTextMesh _separatorText;
        private tk2dTextMesh _separatorShadow;
        private tk2dTextMesh _secText;
        private tk2dTextMesh _secShadow;

        private GameObject _title;
        private tk2dTextMesh _titleText;
        private tk2dTextMesh _titleShadow;

        private tk2dSpriteAnimator _aniamtor;

        private Action      _onComplete;
        /// <summary>
        /// Seconds left, as a float so per-frame deltas accumulate. It starts at 0, so
        /// DecreaseTimer before any SetLevelTimer shows 00:00 and, with no callback set, fires
        /// nothing.
        /// </summary>
        private float       _timeRemaining = 0f;
        private bool        _isManualTimer;
        private bool        _isInit;

        public void Init()
        {
            // Guard so DecreaseTimer can call Init lazily without looking the children up twice.
            if(_isInit)
                return;

            _title = GOManager.GetChildByName(gameObject, "Title");
            // The title is optional; the Timer child and its six text meshes are not, and a
            // missing one throws below.
            if (_title != null)
            {
                _titleText = GOManager.GetChildByName(_title, "TitleText").GetComponent<tk2dTextMesh>();
                _titleShadow = GOManager.GetChildByName(_title, "TitleShadow").GetComponent<tk2dTextMesh>();
                _titleText.text = string.Format("{0}:", Lang.Transl("time")).ToUpper();
                _titleShadow.text = _titleText.text;
            }
            _timer = GOManager.GetChildByName(gameObject, "Timer");
            _minText = GOManager.GetChildByName(_timer, "MinText").GetComponent<tk2dTextMesh>();
            _minShadow = GOManager.GetChildByName(_timer, "MinShadow").GetComponent<tk2dTextMesh>();
            _separatorText = GOManager.GetChildByName(_timer, "SeparatorText").GetComponent<tk2dTextMesh>();
            _separatorShadow = GOManager.GetChildByName(_timer, "SeparatorShadow").GetComponent<tk2dTextMesh>();
            _secText = GOManager.GetChildByName(_timer, "SecText").GetComponent<tk2dTextMesh>();
            _secShadow = GOManager.GetChildByName(_timer, "SecShadow").GetComponent<tk2dTextMesh>();
            ShowTimer(false);
            // Needs a parent object; the animator itself may be missing, which each later use
            // checks for.
            _aniamtor = gameObject.transform.parent.GetComponent<tk2dSpriteAnimator>();
            _isInit = true;
        }

        /// <summary>
        /// True shows the timer and title and false hides them.
        /// </summary>
        private void ShowTimer(bool show)
        {
            if (_timer != null)
            {
                _timer.SetActive(show);
            }
            if (_title != null)
            {
                _title.SetActive(show);
            }
        }

        private void SetMinutes(int min)
        {
            if (_minText == null || _minShadow == null) return;
            _minText.text = min.ToString("00");
            _minShadow.text = _minText.text;
        }

        private void SetSeconds(int sec)
        {
            if (_secText == null || _secShadow == null) return;
            _secText.text = sec.ToString("00");
            _secShadow.text = sec.ToString("00");
        }

        private void ShowTime(int min, int sec)
        {
            SetMinutes(min);
            SetSeconds(sec);
        }

        private void ShowTime(float floatSec)
        {
            // Example: 125.7 s gives min = 2 and sec = floor(5.7) = 5, shown as 02:05; the format
            // pads to at least two digits, so 100 or more minutes shows three.
            int min = Mathf.FloorToInt(floatSec / 60f);
            int sec = Mathf.FloorToInt(floatSec - (min * 60));

            ShowTime(min, sec);
        }

        public void SetLevelTimer(int min, int sec, Action onComplete)
        {
            _onComplete = onComplete;
            ShowTimer(true);
            // Example: 2 min 30 s gives 150 s; this overload also plays the animator and draws the
            // time at once.
            _timeRemaining = (min * 60) + sec;
            if (_aniamtor != null)
            {
                _aniamtor.Play();
            }
            ShowTime(_timeRemaining);
        }

        /// <summary>
        /// Unlike the other overload, this one neither plays the animator nor redraws, so the
        /// display updates on the next DecreaseTimer.
        /// </summary>
        public void SetLevelTimer(int secs, Action onComplete)
        {
            _onComplete = onComplete;
            ShowTimer(true);
            _timeRemaining = secs;
        }

        /// <summary>
        /// Needs Init first; the title meshes keep their color.
        /// </summary>
        public void SetColor(Color32 col)
        {
            _minText.color = col;
            _minShadow.color = col;
            _secText.color = col;
            _secShadow.color = col;

            _separatorText.color = col;
            _separatorShadow.color = col;
        }

        public int GetTimeRemainning()
        {
            // Whole seconds, rounded down.
            return Mathf.FloorToInt(_timeRemaining);
        }

        public void SetManualTimer(bool state)
        {
            _isManualTimer = state;
        }

        private void ChangeAnimationFps(float val)
        {
            if (_aniamtor != null)
            {
                _aniamtor.ClipFps = val;
            }
        }

        public void DecreaseTimer(float amount)
        {
            if(!_isInit)
                Init();

            // Animation speed follows the whole seconds left before this decrement: 100 s or more
            // gives 3 fps, 40 s gives 3 + 60 * 0.07 = 7.2 fps, and 0 s gives 10 fps.
            var diff = 100f - GetTimeRemainning();
            diff = Mathf.Clamp(diff, 0f, 100f);
            var newFps = 3f + (diff * 0.07f);
            ChangeAnimationFps(newFps);


            _timeRemaining -= amount;
            // Clamped at zero so the display never goes negative, and the animation is set to 0
            // fps.
            if (_timeRemaining < 0f)
            {
                _timeRemaining = 0f;
                ChangeAnimationFps(0f);
            }
            ShowTime(_timeRemaining);
            // Flooring means the callback fires once less than one second is left, e.g. at 0.6 s
            // while the display reads 00:00. Clearing _onComplete afterwards keeps later calls
            // from firing it again.
            if (Mathf.FloorToInt(_timeRemaining) <= 0 && _onComplete != null)
            {
                ChangeAnimationFps(0f);
                _onComplete();
                if (_aniamtor != null)
                {
                    _aniamtor.Stop();
                }
                _onComplete = null;
            }
        }

        public void Update()
        {
            // Automatic mode counts in real frame time; SetManualTimer(true) leaves all counting
            // to outside DecreaseTimer calls.
            if(!_isManualTimer)
                DecreaseTimer(Time.deltaTime);
        }
    }
}
