// Stand-in for Behavior Designer's BehaviorTree component (BehaviorDesigner.Runtime): it holds the
// external tree it runs and whether it is running; no tree is executed.
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public class BehaviorTree : MonoBehaviour
    {
        public ExternalBehavior ExternalBehavior { get; set; }

        public void EnableBehavior()
        {
            enabled = true;
        }
    }
}
