using UnityEngine;

namespace Assets.Scripts.Core.TaskManager
{
    /// <summary>
    /// Steps every TaskExecutor once a frame.
    /// </summary>
    public class TaskExecutorScript : MonoBehaviour
    {
        private void Update()
        {
            TaskExecutor.RunAll();
        }

        /// <summary>
        /// The executors end with the script that steps them: a script made later starts with none.
        /// </summary>
        private void OnDestroy()
        {
            TaskExecutor.DestructAll();
        }
    }
}
