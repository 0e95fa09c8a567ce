// Stand-in for the A* Pathfinding Project's Path (namespace Pathfinding): the points of a path the
// Seeker found.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public class Path
    {
        public List<Vector3> vectorPath;

        // Set when the path is given up or could not be found.
        public bool error;

        internal Path(Vector3 start, Vector3 end)
        {
            vectorPath = new List<Vector3> { start, end };
        }

        // A claim keeps a path from being recycled while its user follows it; the stand-in never
        // recycles paths, so there is nothing to keep.
        public void Claim(object o)
        {
        }

        // The path is given up: it no longer leads anywhere.
        public void Error()
        {
            error = true;
            vectorPath.Clear();
        }
    }
}
