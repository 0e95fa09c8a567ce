// Stand-in for the A* Pathfinding Project's StartEndModifier (namespace Pathfinding): how the first
// and last points of a path are placed. Without a graph there are no nodes to snap to, so both
// settings give the requested points themselves.
namespace Pathfinding
{
    public class StartEndModifier
    {
        public enum Exactness
        {
            ClosestOnNode,
            Original
        }

        public Exactness exactStartPoint = Exactness.ClosestOnNode;
        public Exactness exactEndPoint = Exactness.ClosestOnNode;
    }
}
