/*
 * Base lifecycle for views backed by a prefab. A subclass picks a prefab path, Init loads the
 * prefab and instantiates it hidden, Show and Hide toggle it, and Destruct hides and destroys it.
 * Subclasses hook in through PreInit, which runs at the start of every Init call, and through
 * InitChilds and DestructChilds for their own parts. They can also override OnShow, OnHide and the
 * WithOutExit hooks. _isInit guards most operations, so calls made before a successful Init do
 * nothing, and _isShow stops Show or Hide from running twice in a row.
 */
#region

using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

#endregion

namespace App.View
{
    public class VisualComponent : IVisualComponent
    {
        protected GameObject _clip;
        protected GameObject _parent;
        protected bool _isInit;
        private bool _isShow;
        protected int _zIndex;
        protected string _pathPrefab = string.Empty;
        private Object _prefab;
        private string _bundl = string.Empty;
        private string _bundlPrefab = string.Empty;
        protected bool _isLoadFromBundl;

        public VisualComponent()
        {
        }

        public VisualComponent(string pathPrefab)
        {
            _pathPrefab = pathPrefab;
        }

        protected void SetPathPrefab(string pathPrefab)
        {
            _pathPrefab = pathPrefab;
        }

        protected void SetBundlPrefab(string bundl, string prefab)
        {
            // Only the four bundle names below set a path; any other name still sets
            // _isLoadFromBundl but leaves _pathPrefab unchanged. For example, ("windows",
            // "PopUpWindow") gives the prefab root plus "Gui/Windows/PopUpWindow".
            _isLoadFromBundl = true;
            _bundl = bundl;
            _bundlPrefab = prefab;
            if (bundl == "gui")
                _pathPrefab = GOManager.GetPrefabPath() + "Gui/" + _bundlPrefab;
            if (bundl == "windows")
                _pathPrefab = GOManager.GetPrefabPath() + "Gui/Windows/" + _bundlPrefab;
            if (bundl == "menu")
                _pathPrefab = GOManager.GetPrefabPath() + "Gui/Menu/" + _bundlPrefab;
            if (bundl == "screen")
                _pathPrefab = GOManager.GetPrefabPath() + "Gui/Screen/" + _bundlPrefab;
        }

        public virtual void PreInit()
        {
        }

        public virtual void Init(int zIndex = 0)
        {
            // PreInit runs before the _isInit check, so subclasses that set their prefab there do
            // so on every call. InitChilds runs after the load attempt whether or not a clip was
            // created, and the clip starts inactive until Show.
            PreInit();
            if (_isInit)
                return;
            _prefab = GOManager.Load(_pathPrefab);
            if (_prefab != null)
            {
                _clip = GOManager.Instantiate(_prefab as GameObject);
            }
            if (_clip != null)
            {
                _isInit = true;
                // A zero index is skipped, which keeps the prefab's own local z.
                if (zIndex != 0)
                    SetZIndex(zIndex);

                _clip.SetActive(false);
            }
            InitChilds();
        }

        public void SetZIndex(int zIndex)
        {
            if (!_isInit)
                return;
            _zIndex = zIndex;
            // Keeps local x and y and writes the index into local z.
            _clip.transform.localPosition = new Vector3(_clip.transform.localPosition.x, _clip.transform.localPosition.y,
                _zIndex);
        }

        public virtual void Show()
        {
            if (!_isInit || _isShow)
                return;
            _isShow = true;
            if (_clip != null)
                _clip.SetActive(true);
            OnShow();
        }

        public virtual void Hide()
        {
            if (!_isInit || !_isShow)
                return;
            // OnHide runs while the clip is still active, and every Hide that gets past the guard
            // also hides the gesture block.
            OnHide();
            _isShow = false;
            if (_clip != null)
                _clip.SetActive(false);
            Gui.GestureBlock.Hide();
        }

        /// <summary>
        /// Makes the same state change as Show but runs OnShowWithOutExit instead of OnShow.
        /// HideWithOutExit likewise skips OnHide and the gesture-block hide, and it calls its hook
        /// after the clip is deactivated.
        /// </summary>
        public void ShowWithOutExit()
        {
            if (!_isInit || _isShow)
                return;
            _isShow = true;
            _clip.SetActive(true);
            OnShowWithOutExit();
        }

        public void HideWithOutExit()
        {
            if (!_isInit || !_isShow)
                return;
            _isShow = false;
            _clip.SetActive(false);
            OnHideWithOutExit();
        }

        protected virtual void OnHideWithOutExit()
        {
        }

        protected virtual void OnShowWithOutExit()
        {
        }

        public virtual void Destruct()
        {
            // Hides first so that OnHide runs, then lets subclasses clean up before the clip is
            // destroyed. Clearing _isInit allows a later Init to load the prefab again.
            if (!_isInit) return;
            if (_isShow)
                Hide();
            DestructChilds();
            GOManager.Destroy(_clip);
            _clip = null;
            _parent = null;
            _isInit = false;
            _prefab = null;
        }

        public void SetActive(bool value)
        {
            if (!_isInit)
                return;
            GOManager.SetActive(_clip, value);
        }

        public bool IsInit()
        {
            return _isInit;
        }

        public void SetParent(GameObject parent)
        {
            // Not guarded by _isInit, so the parent is stored even when no clip exists.
            _parent = parent;
            GOManager.SetParent(parent, _clip, true);
        }

        #region Методы для переопределения

        protected virtual void InitChilds()
        {
        }

        protected virtual void DestructChilds()
        {
        }

        protected virtual void UpdateInfo()
        {
        }

        protected virtual void OnShow()
        {
        }

        protected virtual void OnHide()
        {
        }

        #endregion

        public bool IsShow()
        {
            return _isShow;
        }

        public GameObject GetContainer()
        {
            return _clip;
        }
    }
}
