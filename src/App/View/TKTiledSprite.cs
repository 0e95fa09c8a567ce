/*
 * Wraps a tk2dTiledSprite on a GameObject and remembers its dimensions at construction, so it can
 * be scaled relative to them and restored on Destruct. Every member except IsInit is a no-op
 * unless both the container and the sprite were found.
 */
#region

using UnityEngine;

#endregion

namespace App.View
{
    public class TKTiledSprite
    {
        private GameObject _container;
        private bool _isInit;
        private tk2dTiledSprite _sprite;
        private Vector2 _startDimensions = new Vector2();

        public TKTiledSprite(GameObject container)
        {
            _container = container;
            if (_container == null) return;
            _sprite = _container.GetComponent<tk2dTiledSprite>();
            if (_sprite == null) return;
            _startDimensions = _sprite.dimensions;
            _isInit = true;
        }

        public void Scale(double scaleX, double scaleY)
        {
            if (!_isInit) return;
            // Scales from the starting dimensions, not the current ones, so repeated calls don't
            // compound: a start of (40, 16) with Scale(1.5, 1) gives (60, 16) every time.
            _sprite.dimensions = new Vector2(_startDimensions.x*(float) scaleX, _startDimensions.y*(float) scaleY);
        }

        public void SetActive(bool value)
        {
            if (!_isInit) return;
            _container.SetActive(value);
        }

        public void SetWidth(int w)
        {
            if (!_isInit) return;
            _sprite.dimensions = new Vector2(w, _sprite.dimensions.y);
        }

        public void SetHeight(int h)
        {
            if (!_isInit) return;
            _sprite.dimensions = new Vector2(_sprite.dimensions.x, h);
        }

        public bool IsInit
        {
            get { return _isInit; }
        }

        public void Destruct()
        {
            if (!_isInit) return;
            // Restores the starting size before dropping the references, and clears _isInit so
            // that later calls are ignored.
            _sprite.dimensions = _startDimensions;
            _container = null;
            _sprite = null;
            _isInit = false;
        }

        public void SetColor(Color32 color)
        {
            if (!_isInit) return;
            _sprite.color = color;
        }
    }
}
