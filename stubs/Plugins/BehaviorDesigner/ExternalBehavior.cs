// Stand-in for Behavior Designer's external behaviour tree asset (BehaviorDesigner.Runtime): a data
// asset that holds a tree; no tree is executed.
namespace BehaviorDesigner.Runtime
{
    public class ExternalBehavior : UnityEngine.ScriptableObject
    {
    }
}
