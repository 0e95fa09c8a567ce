/*
 * Changes the opacity of the tk2d sprites, tk2d text meshes and GeneratedMesh components found in
 * a GameObject tree, either at once or as a fade spread over queued tasks. The components are
 * gathered into three lists when the object is built, and again on UpdateChilds or AddChild.
 * SetAlpha writes one alpha value into every listed component while keeping its colour. FadeIn and
 * FadeOut turn a target alpha into a chain of SetAlpha tasks on a private TaskExecutor, followed
 * by an optional callback, and they start from the last value SetAlpha stored.
 */
namespace Assets.Scripts.Core.Effects
{
    using System;
    using System.Collections.Generic;
    using Assets.Scripts.Core.GameObjectManager;
    using Assets.Scripts.Core.TaskManager;
    using Assets.Scripts.Utilites.MeshGenerator;
    using UnityEngine;

    public class Alpha
    {
        private GameObject _clip;
        private List<tk2dBaseSprite> _spriteList = new List<tk2dBaseSprite>();
        private List<tk2dTextMesh> _textList = new List<tk2dTextMesh>();
        private List<GeneratedMesh> _meshList = new List<GeneratedMesh>();
        /// <summary>
        /// Last value given to SetAlpha; fades read it when they are called, so their start and
        /// steps come from it at that moment, not when their tasks run.
        /// </summary>
        private double _alpha = 1;
        /// <summary>
        /// A new fade calls Clean on it first, so pending steps of an earlier fade are dropped
        /// rather than mixed in.
        /// </summary>
        private TaskExecutor _taskExecutor = new TaskExecutor();

        public Alpha(GameObject clip)
        {
            this._clip = clip;
            if (this._clip == null)
            {
                return;
            }

            this.InitLists(this._clip);
        }

        /// <summary>
        /// Queued after the last step of FadeOut; it is read when FadeOut is called, so assigning
        /// it later misses fades already queued.
        /// </summary>
        public Action OnFadeOut;

        public Action OnFadeIn;

        public void UpdateChilds()
        {
            // Starting from empty lists drops destroyed or removed objects and avoids duplicates;
            // the stored alpha is then reapplied so newly found components match the rest.
            this._spriteList = new List<tk2dBaseSprite>();
            this._textList = new List<tk2dTextMesh>();
            this._meshList = new List<GeneratedMesh>();
            if (this._clip != null)
            {
                this.InitLists(this._clip);
            }

            this.SetAlpha(this._alpha);
        }

        /// <summary>
        /// Adds the child and all its descendants but leaves their colour alone until the next
        /// SetAlpha; an object already listed is added a second time.
        /// </summary>
        public void AddChild(GameObject child)
        {
            this.InitLists(child);
        }

        private void InitLists(GameObject parent)
        {
            var sprite = parent.GetComponent<tk2dBaseSprite>();
            var tMesh = parent.GetComponent<tk2dTextMesh>();
            var gMesh = parent.GetComponent<GeneratedMesh>();

            // Each object goes into at most one list, sprite before text mesh before
            // GeneratedMesh, yet all of its children are still scanned.
            if (sprite != null)
            {
                this._spriteList.Add(sprite);
            }
            else if (tMesh != null)
            {
                this._textList.Add(tMesh);
            }
            else if (gMesh != null)
            {
                this._meshList.Add(gMesh);
            }
            
            foreach (Transform child in parent.transform)
            {
                this.InitLists(child.gameObject);
            }
        }

        public double GetCurrAlpha()
        {
            return this._alpha;
        }

        /// <summary>
        /// Removes only the first entry per list whose object matches; children of the given object
        /// stay in the lists, and entries of destroyed objects are passed over. Breaking right after
        /// Remove is what keeps the foreach from failing on a modified list.
        /// </summary>
        public void RemoveChild(GameObject instance)
        {
            foreach (var sprite in this._spriteList)
            {
                if (sprite != null && sprite.gameObject.GetInstanceID() == instance.GetInstanceID())
                {
                    this._spriteList.Remove(sprite);
                    break;
                }
            }

            foreach (var text in this._textList)
            {
                if (text != null && text.gameObject.GetInstanceID() == instance.GetInstanceID())
                {
                    this._textList.Remove(text);
                    break;
                }
            }

            foreach (var mesh in this._meshList)
            {
                if (mesh != null && mesh.gameObject.GetInstanceID() == instance.GetInstanceID())
                {
                    this._meshList.Remove(mesh);
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces only the alpha channel and keeps each component's red, green and blue;
        /// destroyed objects compare equal to null in Unity and are skipped.
        /// </summary>
        public void SetAlpha(double alpha)
        {
            this._alpha = alpha;
            Color color = new Color(0, 0, 0);
            foreach (var sprite in this._spriteList)
            {
                if (sprite == null)
                {
                    continue;
                }

                color = sprite.color;
                sprite.color = new Color(color.r, color.g, color.b, (float)alpha);
            }

            foreach (var mesh in this._meshList)
            {
                if (mesh == null)
                {
                    continue;
                }

                color = mesh.ColorVerts;
                mesh.ColorVerts = new Color(color.r, color.g, color.b, (float)alpha);
            }

            foreach (var mesh in this._textList)
            {
                if (mesh == null)
                {
                    continue;
                }

                color = mesh.color;
                mesh.color = new Color(color.r, color.g, color.b, (float)alpha);
                // Text meshes need Commit for the new colour to reach their geometry.
                mesh.Commit();                
            }
        }

        public void FadeIn(double finishAlpha, int frames, bool zero = true, int delay = 0)
        {
            // With zero set, the fade starts from 0 even if the object was fully visible, and the
            // equality check below compares against that 0.
            if (zero)
            {
                this.SetAlpha(0);
            }

            if (finishAlpha == this._alpha)
            {
                return;
            }

            this._taskExecutor.Clean();
            // Per-frame step; for 0 to 1 over 4 frames it is 0.25, giving 0.25, 0.5, 0.75, 1.0. A
            // frames value of 0 counts as 1, so an instant change still ends at finishAlpha.
            frames = Math.Max(frames, 1);
            var step = (finishAlpha - this._alpha) / frames;

            // Queues delay + 1 tasks that hold the starting alpha; delay 2 gives three of them
            // before the first step.
            for (int i = 0; i <= delay; i++)
            {
                this._taskExecutor.AddInstantTask(new TaskAction(this.SetAlpha, this._alpha), false);
            }

            // From 0.2 to 1 with frames 4, step is 0.2 and the queued values are 0.4, 0.6, 0.8 and
            // 1.0.
            for (int i = 1; i <= frames; i++)
            {
                this._taskExecutor.AddInstantTask(new TaskAction(this.SetAlpha, this._alpha + (step * i)), false);
            }

            if (this.OnFadeIn != null)
            {
                this._taskExecutor.AddInstantTask(new TaskAction(this.OnFadeIn), false);
            }
        }

        /// <summary>
        /// Same schedule as FadeIn but always from the current alpha; the direction comes only from
        /// the sign of step, so a higher finishAlpha brightens.
        /// </summary>
        public void FadeOut(double finishAlpha, int frames, int delay = 0)
        {
            if (finishAlpha == this._alpha)
            {
                return;
            }

            this._taskExecutor.Clean();
            frames = Math.Max(frames, 1);
            var step = (finishAlpha - this._alpha) / frames;

            for (int i = 0; i <= delay; i++)
            {
                this._taskExecutor.AddInstantTask(new TaskAction(this.SetAlpha, this._alpha), false);
            }

            for (int i = 1; i <= frames; i++)
            {
                this._taskExecutor.AddInstantTask(new TaskAction(this.SetAlpha, this._alpha + (step * i)), false);
            }

            if (this.OnFadeOut != null)
            {
                this._taskExecutor.AddInstantTask(new TaskAction(this.OnFadeOut), false);
            }
        }

        /// <summary>
        /// Restores full opacity before letting go of the clip and executor; FadeIn and FadeOut use
        /// the executor, so they belong before this call.
        /// </summary>
        public void Destruct()
        {
            this.SetAlpha(1.0f);
            this._clip = null;
            if (this._taskExecutor != null)
            {
                this._taskExecutor.Destruct();
            }

            this._taskExecutor = null;
        }

        public void SetActive(bool value)
        {
            GOManager.SetActive(this._clip, value);
        }
    }
}
