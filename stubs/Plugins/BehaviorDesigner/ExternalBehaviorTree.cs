// Stand-in for Behavior Designer's ExternalBehaviorTree asset (BehaviorDesigner.Runtime); no tree is executed.
namespace BehaviorDesigner.Runtime
{
    public class ExternalBehaviorTree : ExternalBehavior
    {
    }
}
