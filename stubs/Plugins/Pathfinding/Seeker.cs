// Stand-in for the A* Pathfinding Project's Seeker component (namespace Pathfinding): there is no
// navigation graph; every path request is answered at once with a straight path from the start
// to the end point, or, where a test asks, with a path that failed.
using UnityEngine;

namespace Pathfinding
{
    public class Seeker : MonoBehaviour
    {
        public StartEndModifier startEndModifier = new StartEndModifier();

        Path path;

        // A test sets it for paths that cannot be found, as to a target out of reach.
        public static bool FailPathsForTests;

        public Path StartPath(Vector3 start, Vector3 end)
        {
            path = new Path(start, end);
            if (FailPathsForTests)
                path.Error();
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
