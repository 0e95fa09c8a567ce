using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Core.TaskManager
{
    /// <summary>
    /// Runs its queued tasks in order, one per frame. All live executors are stepped by one
    /// TaskExecutorScript that survives scene loads, so a task may itself create or destruct
    /// executors.
    /// </summary>
    public class TaskExecutor
    {
        private static readonly List<TaskExecutor> Executors = new List<TaskExecutor>();
        private static TaskExecutorScript _script;
        private readonly LinkedList<TaskAction> _tasks = new LinkedList<TaskAction>();

        public TaskExecutor()
        {
            if (_script == null)
            {
                var host = new GameObject("TaskExecutor");
                Object.DontDestroyOnLoad(host);
                _script = host.AddComponent<TaskExecutorScript>();
            }
            Executors.Add(this);
        }

        /// <summary>
        /// Queues the task at the end, or at the front when first is set.
        /// </summary>
        public void AddInstantTask(TaskAction task, bool first = false)
        {
            if (first)
                _tasks.AddFirst(task);
            else
                _tasks.AddLast(task);
        }

        /// <summary>
        /// Holds the queue for the given number of frames.
        /// </summary>
        public void Pause(int frames)
        {
            for (int i = 0; i < frames; i++)
                _tasks.AddLast(new TaskAction(null));
        }

        public void Clean()
        {
            _tasks.Clear();
        }

        public void Destruct()
        {
            _tasks.Clear();
            Executors.Remove(this);
        }

        private void RunNext()
        {
            if (_tasks.Count == 0)
                return;
            var task = _tasks.First.Value;
            _tasks.RemoveFirst();
            task.Run();
        }

        internal static void RunAll()
        {
            foreach (var executor in Executors.ToArray())
                executor.RunNext();
        }

        internal static void DestructAll()
        {
            foreach (var executor in Executors.ToArray())
                executor.Destruct();
        }
    }
}
