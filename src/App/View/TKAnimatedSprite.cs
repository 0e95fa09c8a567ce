using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace App.View
{
    /// <summary>
    /// Wraps a tk2dSpriteAnimator on a container object. Does nothing when the container or its
    /// animator is missing.
    /// </summary>
    public class TKAnimatedSprite
    {
        private readonly GameObject _container;
        private readonly tk2dSpriteAnimator _animator;

        public TKAnimatedSprite(GameObject container)
        {
            _container = container;
            if (_container != null)
                _animator = _container.GetComponent<tk2dSpriteAnimator>();
        }

        public void Play(string clipName)
        {
            if (_animator != null)
                _animator.Play(clipName);
        }

        public void SetActive(bool value)
        {
            GOManager.SetActive(_container, value);
        }
    }
}
