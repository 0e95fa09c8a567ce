using UnityEngine;

namespace Assets.Scripts.Core.RayCaster
{
    /// <summary>
    /// Line-of-sight checks between two points.
    /// </summary>
    public static class RaycastHelper
    {
        /// <summary>
        /// Casts a line from one point to the other on the given layers and returns the target
        /// when it is the first thing the line meets; null when something else is met first or
        /// nothing is met.
        /// </summary>
        public static Transform RaycastPingOneObject(Vector3 from, Vector3 to, Transform target, int layerMask)
        {
            RaycastHit hit;
            if (Physics.Linecast(from, to, out hit, layerMask) && hit.transform == target)
                return target;
            return null;
        }
    }
}
