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
    }
}
