using System;
using System.Collections.Generic;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Runs the pending editor impulses every frame: the editing commands the input controller
    /// reads from the keys, run in the windows' update while the editor's keys are allowed.
    /// </summary>
    public static class WorkshopImpulseController
    {
        private static readonly List<Action> _impulses = new List<Action>();

        public static void AddImpulse(Action impulse)
        {
            _impulses.Add(impulse);
        }

        /// <summary>
        /// Runs the impulses in the order they came, each once.
        /// </summary>
        public static void ProcessAllImpulses()
        {
            var impulses = _impulses.ToArray();
            _impulses.Clear();
            foreach (var impulse in impulses)
                impulse();
        }

        public static void Clear()
        {
            _impulses.Clear();
        }
    }
}
