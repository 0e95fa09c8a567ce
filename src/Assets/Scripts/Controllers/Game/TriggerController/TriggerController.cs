using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game.TriggerController
{
    /// <summary>
    /// The level events of the scene (its TriggerListeners): a trigger starts the events that wait
    /// for it, and the events started are kept out of the Twitch votes until cleared.
    /// </summary>
    public class TriggerController
    {
        public static readonly TriggerController Instance = new TriggerController();

        private readonly List<TriggerListener> _completed = new List<TriggerListener>();

        /// <summary>
        /// The events offered to Twitch votes that have not been started yet.
        /// </summary>
        public List<TriggerListener> GetTriggerListenerListAvailableForTwitch()
        {
            return Object.FindObjectsOfType<TriggerListener>()
                .Where(e => e.AvailableForTwitch && !_completed.Contains(e)).ToList();
        }

        /// <summary>
        /// The trigger of that type and value has come count times.
        /// </summary>
        public void ProcessTriggerListener(string triggerType, string triggerValue, int count)
        {
            foreach (var listener in Object.FindObjectsOfType<TriggerListener>())
            {
                if (listener.GetTriggerType() == triggerType && listener.GetTriggerValue() == triggerValue && listener.Process(count))
                    _completed.Add(listener);
            }
        }

        public void ClearCompletedActionType()
        {
            _completed.Clear();
        }
    }
}
