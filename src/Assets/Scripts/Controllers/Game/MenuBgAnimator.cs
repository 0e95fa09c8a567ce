/*
 * Runs two endless background effects for a menu. A Time object blinks on and off every 30 timer
 * counts. A Lights group takes a random color, waits a random 250 to 499 counts, fades up to 75%
 * opacity, fades back out over a random length and repeats. Both loops are chains of TimerCustom
 * callbacks and Alpha fade callbacks, and FixedUpdate advances every timer in the static
 * TimerList. Clearing CanPlay stops new steps, since each loop checks it before scheduling again
 * and FixedUpdate stops ticking.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Core.Effects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Npc;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Controllers.Game
{
    public class MenuBgAnimator : MonoBehaviour
    {
        private GameObject      _lights;
        private GameObject      _lightWindow;
        private tk2dSprite      _lightWindowSprite;
        private GameObject      _lightFog;
        private tk2dSprite      _lightFogSprite;

        private GameObject      _time;
        /// <summary>
        /// Peak opacity of the lights; FadeIn rises to it and FadeOut starts from it.
        /// </summary>
        private static float    maxAlpha = 0.75f;
        /// <summary>
        /// SwitchColor picks one of these three at random for both light sprites.
        /// </summary>
        private readonly Color[]_lightColors =
        {
            new Color32(218,137,248,255),
            new Color32(104,249,205,255),
            new Color32(8,217,242,255)
        };

        /// <summary>
        /// Static, so it is shared by all instances: Start clears it, dropping timers scheduled by
        /// any other instance, and each instance's FixedUpdate advances every timer in it.
        /// </summary>
        private static readonly List<TimerCustom> TimerList = new List<TimerCustom>();
        private static bool _completed = false;
        public bool         CanPlay;

        private void Start()
        {
            _lights = GOManager.GetChildByName(gameObject, "Lights");
            _lightWindow = GOManager.GetChildByName(_lights, "WindowLight");
            _lightWindowSprite = _lightWindow.GetComponent<tk2dSprite>();
            _lightFog = GOManager.GetChildByName(_lights, "Fog");
            _lightFogSprite = _lightFog.GetComponent<tk2dSprite>();
            // Lights start hidden; ShowLight turns them on only through FadeIn.
            _lights.SetActive(false);

            _time = GOManager.GetChildByName(gameObject, "Time");

            TimerList.Clear();

            CanPlay = true;

            TimeShow();
            Animate();
        }

        private void Animate()
        {
            if(!CanPlay)
                return;

            SwitchColor();
            ShowLight();
        }

        private void ShowLight()
        {
            int frames = 5;

            // Unity's integer Random.Range excludes its upper bound, so the wait is 250 to 499
            // counts.
            var delay = Random.Range(250, 500);

            if (_lights != null)
            {
                _lights.SetActive(false);
                AddTimer(delay, delegate
                {
                    // Checked again when the wait ends, since CanPlay may have been cleared
                    // meanwhile.
                    if (CanPlay)
                        FadeIn(_lights, frames,0, HideLight);
                });
            }
        }

        private void HideLight()
        {
            // A random fade length of 30 to 74; the fade's end calls Animate, which closes the
            // loop.
            var frames = Random.Range(30, 75);
            FadeOut(_lights, frames,0, Animate);
        }

        private void SwitchColor()
        {
            var newCol = _lightColors[Random.Range(0, _lightColors.Length)];
            _lightWindowSprite.color = newCol;
            _lightFogSprite.color = newCol;
        }

        private void TimeShow()
        {
            if(!CanPlay)
                return;

            // TimeShow and TimeHide schedule each other, so the Time object alternates every 30
            // counts until CanPlay is cleared.
            AddTimer(30, delegate
            {
                _time.SetActive(true);
                TimeHide();
            });
        }

        private void TimeHide()
        {
            if(!CanPlay)
                return;

            AddTimer(30, delegate
            {
                _time.SetActive(false);
                TimeShow();
            });
        }

        public static void FadeIn(GameObject pict, int frame, int delay, Action onFadeIn)
        {
            try
            {
                var alpha = new Alpha(pict);
                // Alpha's FadeOut is used here as a fade towards a target, from 0 up to maxAlpha.
                // If anything in this block throws, the catch swallows it and onFadeIn never runs.
                alpha.SetAlpha(0);
                if (pict != null) pict.SetActive(true);
                alpha.OnFadeOut = () =>
                {
                    if (onFadeIn != null) onFadeIn();
                    alpha.Destruct();
                };
                alpha.FadeOut(maxAlpha, frame, delay);
            }
            catch
            { }
        }

        public static void FadeOut(GameObject pict, int frame, int delay, Action onFadeOut)
        {
            try
            {
                // Fades from maxAlpha to 0, deactivates the object, then runs onFadeOut.
                var alpha = new Alpha(pict);
                alpha.SetAlpha(maxAlpha);
                pict.SetActive(true);
                alpha.OnFadeOut = delegate
                {
                    if (pict != null) pict.SetActive(false);
                    if (onFadeOut != null) onFadeOut();
                    alpha.Destruct();
                };
                alpha.FadeOut(0, frame, delay);  
            }
            catch
            { }
            
        }

        public void AddTimer(int cnt, Action onComplete, bool nullAfterComplete = true)
        {
            if (!CanPlay)
                return;

            // A count of 0 runs the callback at once and adds no timer.
            if (cnt == 0)
            {
                if (onComplete != null)
                    onComplete();
                _completed = true;//safety
                return;
            }
            var timer = new TimerCustom();
            timer.InitTimer(cnt, delegate
            {
                if (onComplete != null)
                    onComplete();
                _completed = true;//safety
            },
            nullAfterComplete);
            TimerList.Add(timer);
        }
        public void FixedUpdate()
        {
            // Clearing CanPlay freezes every pending timer in the list.
            if (!CanPlay)
                return;

            for (int i = 0; i < TimerList.Count; i++) {
                TimerList[i].ProcessTimer();
            }
        }
    }
}
