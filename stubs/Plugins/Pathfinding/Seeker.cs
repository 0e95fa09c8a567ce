// Stand-in for the A* Pathfinding Project's Seeker component (namespace Pathfinding): there is no
// navigation graph; every path request is answered at once with a straight path from the start
// to the end point.
using UnityEngine;

namespace Pathfinding
{
    public class Seeker : MonoBehaviour
    {
        public StartEndModifier startEndModifier = new StartEndModifier();

        Path path;

        public Path StartPath(Vector3 start, Vector3 end)
        {
            path = new Path(start, end);
            return path;
        }

        public Path GetCurrentPath()
        {
            return path;
        }

        // The seeker lets go of its path: it has no current path until the next request.
        public void ReleaseClaimedPath()
        {
            path = null;
        }
    }
}
