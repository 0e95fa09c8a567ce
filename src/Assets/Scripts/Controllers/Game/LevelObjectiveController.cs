/*
 * Shows a level's goal caption inside the GUI container. Init finds the caption's child objects,
 * reparents it and leaves it hidden. ShowObjectiveText reveals the uppercased goal in
 * three-character steps and starts a pulsing fade, and Hide fades the whole caption out after a
 * delay and deactivates it. The reveal steps are queued on a private TaskExecutor. The pulse is a
 * pair of methods that call each other through Alpha fade callbacks while _playTextAnimation stays
 * true. Init must run before the other public methods, since they read the objects it looks up,
 * and Destruct stops both effects and destroys the caption.
 */
using System;
using Assets.Scripts.Core.Effects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Core.TaskManager;
using Assets.Scripts.Npc;
using UnityEngine;
using Object=UnityEngine.Object;
using Random=UnityEngine.Random;
using Type=System.Type;

namespace Assets.Scripts.Controllers.Game
{
    public class LevelObjectiveController : MonoBehaviour
    {
        private GameObject                      _clip;
        private GameObject                      _bg;
        private tk2dTextMesh                    _objectiveText;
        private string                          _text;
        private tk2dSprite                      _targetFrame;
        private tk2dSprite                      _targetFace;
        private bool                            _completed;
        public Action                           Oncomplete;
        /// <summary>
        /// Holds the queued reveal steps; it is cleaned before each new goal and on Destruct so
        /// that prefixes of an earlier text are dropped.
        /// </summary>
        private readonly TaskExecutor           _taskExecutor = new TaskExecutor();
        /// <summary>
        /// True while the pulse loop should keep going; each pulse step checks it before starting
        /// its fade.
        /// </summary>
        private bool                            _playTextAnimation;

        public void OnEnable()
        {

        }

        public void Init()
        {
            _clip = gameObject;
            _clip.SetActive(true);
            _bg = GOManager.GetChildByName(_clip, "Bg");
            _objectiveText = GOManager.GetChildByName(_clip, "ObjectiveText").GetComponent<tk2dTextMesh>();
            _targetFrame = GOManager.GetChildByName(_clip, "TargetFrame").GetComponent<tk2dSprite>();
            // The target frame stays hidden until ShowObjectiveText decides per level.
            _targetFrame.gameObject.SetActive(false);

            _objectiveText.text = string.Empty;
            _objectiveText.Commit();

            // Hide clears it again; ShowObjectiveText sets it when it starts the pulse.
            _playTextAnimation = true;
            _bg.SetActive(true);
            // Reparented under the GUI container at depth 0 with unit scale, so its placement
            // comes from that container.
            GOManager.SetParent(GameController.Instance.GuiContainer, _clip, false);
            GOManager.SetZ(_clip, 0f, true);
            transform.localScale = Vector3.one;

            Hide();
        }

        public void ShowObjectiveText(string tweenString)
        {
            // Hide's fade ends by deactivating the caption, so a new goal shows it again.
            _clip.SetActive(true);
            // Only level 22 shows the target frame; every other level hides it, so a frame left on
            // from level 22 does not carry over.
            if(GameController.Instance.currentLevelNum == 22)
            {
                _targetFrame.gameObject.SetActive(true);
            }
            else
            {
                _targetFrame.gameObject.SetActive(false);
            }

            _taskExecutor.Clean();

            _objectiveText.text = string.Empty;
            // One spare character over the full goal length, so the final step fits.
            _objectiveText.maxChars = tweenString.Length + 1;
            // Integer division: a 10-character goal gives steps = 3, queuing prefixes of 3, 6 and
            // 9 characters, and the full 10-character text is queued after the loop. A goal under
            // 3 characters queues only the full text.
            var steps = tweenString.Length / 3;
            for (var i = 1; i <= steps; i++)
            {
                _taskExecutor.AddInstantTask(new TaskAction(SetDialogText, tweenString.Substring(0, i*3)), false);
            }

            _taskExecutor.AddInstantTask(new TaskAction(SetDialogText, tweenString), false);

            // A pulse still running from an earlier goal goes on; a second one would interleave.
            if (!_playTextAnimation)
            {
                _playTextAnimation = true;
                AnimateTextToShadow();
            }
        }

        public void Hide()
        {
            _playTextAnimation = false;
            // Starts from full opacity and fades the whole caption to 0 after
            // LevelManager.LevelObjectiveHideDelay; the callback checks _clip for null because
            // Destruct may have destroyed it by then.
            var alpha = new Alpha(_clip);
            alpha.SetAlpha(1);
            alpha.OnFadeOut = () =>
            {
                alpha.Destruct();
                if (_clip != null)
                    _clip.SetActive(false);
            };
            alpha.FadeOut(0, 20, LevelManager.LevelObjectiveHideDelay);

        }

        public void Destruct()
        {
            // Clearing the flag below makes the next pulse callback return before it touches the
            // nulled text mesh.
            _objectiveText = null;
            _targetFrame = null;
            _targetFace = null;
            _playTextAnimation = false;

            _taskExecutor.Clean();

            GOManager.Destroy(_bg);
            GOManager.Destroy(_clip);
        }

        private void PlaySound()
        {
        }

        private void AnimateTextToShadow()
        {
            // Fades the text from 1 down to 0.5, then hands over to AnimateTextToNormal; each step
            // makes its own Alpha and destructs it in the callback.
            if(!_playTextAnimation)
                return;

            var alpha = new Alpha(_objectiveText.gameObject);
            alpha.SetAlpha(1d);
            alpha.OnFadeOut = () =>
            {
                alpha.Destruct();
                AnimateTextToNormal();
            };
            alpha.FadeOut(0.5d, 20, 0);
        }

        private void AnimateTextToNormal()
        {
            // Mirror step: fades from 0.5 back to 1 and then starts AnimateTextToShadow again, so
            // the loop alternates until the flag is cleared.
            if(!_playTextAnimation)
                return;

            var alpha = new Alpha(_objectiveText.gameObject);
            alpha.SetAlpha(0.5d);
            alpha.OnFadeIn = () =>
            {
                alpha.Destruct();
                AnimateTextToShadow();
            };
            alpha.FadeIn(1, 20, false, 0);
        }

        private void SetDialogText(string text)
        {
            // Each step uppercases its prefix, so the reveal and the final text match in case.
            _objectiveText.text = text.ToUpper();
            _objectiveText.Commit();
        }
    }

}
