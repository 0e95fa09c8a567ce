using UnityEngine;

namespace Assets.Scripts.Controllers.Game.TriggerController
{
    /// <summary>
    /// A level event placed in the level's scene. When its trigger (type and value) has come Count
    /// times, its children, the event's objects placed inactive in the scene, become active.
    /// AvailableForTwitch offers it to the Twitch votes under its Name.
    /// </summary>
    public class TriggerListener : MonoBehaviour
    {
        public string Name;
        public string TriggerType;
        public string TriggerValue;
        public int Count = 1;
        public bool AvailableForTwitch;

        private int _count;

        public string GetName()
        {
            return Name;
        }

        public string GetTriggerType()
        {
            return TriggerType;
        }

        public string GetTriggerValue()
        {
            return TriggerValue;
        }

        /// <summary>
        /// Adds count to the times its trigger has come; true when that reaches Count and the event
        /// starts, which begins the count again.
        /// </summary>
        public bool Process(int count)
        {
            _count += count;
            if (_count < Count)
                return false;
            _count = 0;
            foreach (Transform child in transform)
                child.gameObject.SetActive(true);
            return true;
        }
    }
}
