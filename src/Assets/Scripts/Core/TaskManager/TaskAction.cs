using System;

namespace Assets.Scripts.Core.TaskManager
{
    /// <summary>
    /// One queued step of a TaskExecutor: an action, with its argument bound when it has one.
    /// </summary>
    public class TaskAction
    {
        private readonly Action _action;

        public TaskAction(Action action)
        {
            _action = action;
        }

        public TaskAction(Action<double> action, double value)
        {
            _action = delegate { action(value); };
        }

        public TaskAction(Action<string> action, string value)
        {
            _action = delegate { action(value); };
        }

        public void Run()
        {
            if (_action != null)
                _action();
        }
    }
}
