using UnityEngine;

namespace Assets.Scripts.Controllers.Audio
{
    /// <summary>
    /// The game's one audio listener; it follows the object it is given, such as the player.
    /// </summary>
    public class AudioFixedListener : MonoBehaviour
    {
        private GameObject _parent;

        private void Awake()
        {
            gameObject.AddComponent<AudioListener>();
        }

        public void InitParent(GameObject parent)
        {
            _parent = parent;
        }

        private void LateUpdate()
        {
            if (_parent != null)
                transform.position = _parent.transform.position;
        }
    }
}
