// Engine stand-in: plain replacements for Unity's Physics queries (OverlapSphere, Raycast, Linecast, SphereCastAll),
// RaycastHit, Collision and Rigidbody. Queries answer from the shapes of the enabled colliders of active scene objects
// whose layer is in the mask; no dynamics and no collision messages are simulated.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    // The argument of OnCollisionEnter, which the stand-in never sends: a test that sends the message makes one
    // with no contacts.
    public class Collision
    {
        ContactPoint[] contactsField = new ContactPoint[0];

        public ContactPoint[] contacts { get { return contactsField; } }
    }

    public struct ContactPoint
    {
        public Collider otherCollider { get; }
    }

    public class Rigidbody : Component
    {
        // Kept as it is set; nothing moves the body.
        public Vector3 velocity { get; set; }

        // A force applied for one physics step changes the velocity of a body of mass 1 by force * fixedDeltaTime.
        public void AddForce(Vector3 force)
        {
            velocity += force * Time.fixedDeltaTime;
        }
    }

    public static class Physics
    {
        const int Steps = 60;

        static List<Collider> Colliders(int layerMask)
        {
            List<Collider> found = new List<Collider>();
            foreach (GameObject go in World.AllSceneObjects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Collider c in go.GetComponents<Collider>())
                    if (c.enabled) found.Add(c);
            }
            return found;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            List<Collider> hits = new List<Collider>();
            Vector3 nearest;
            foreach (Collider c in Colliders(layerMask))
                if (c.Distance(position, out nearest) <= radius) hits.Add(c);
            return hits.ToArray();
        }

        // The nearest collider the ray enters within maxDistance; colliders the ray starts inside are not hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            Vector3 nearest;
            foreach (Collider c in Colliders(layerMask))
            {
                if (c.Distance(ray.origin, out nearest) <= 0f) continue;
                float t;
                if (!Sweep(c, ray, 0f, maxDistance, out t)) continue;
                if (found && t >= hitInfo.distance) continue;
                found = true;
                hitInfo = new RaycastHit { point = ray.GetPoint(t), distance = t, collider = c };
            }
            return found;
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
        {
            return Raycast(new Ray(start, end - start), out hitInfo, Vector3.Distance(start, end), layerMask);
        }

        // Every collider that a sphere moved along the ray for maxDistance touches, in no particular order.
        // Colliders the sphere overlaps at the start are hit at distance 0.
        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Colliders(layerMask))
            {
                float t;
                if (!Sweep(c, ray, radius, maxDistance, out t)) continue;
                Vector3 contact;
                c.Distance(ray.GetPoint(t), out contact);
                hits.Add(new RaycastHit { point = contact, distance = t, collider = c });
            }
            return hits.ToArray();
        }

        // Finds the first distance t in [0, maxDistance] at which the point on the ray comes within radius of the
        // collider. The distance to a convex shape is convex along a line, so its minimum is found by ternary search
        // and the first contact before it by bisection.
        static bool Sweep(Collider c, Ray ray, float radius, float maxDistance, out float t)
        {
            Vector3 unused;
            t = 0f;
            if (c.Distance(ray.origin, out unused) <= radius) return true;
            if (maxDistance <= 0f || float.IsNaN(maxDistance)) return false;
            float end = float.IsInfinity(maxDistance) ? 1e6f : maxDistance;
            float lo = 0f, hi = end;
            for (int i = 0; i < Steps; i++)
            {
                float m1 = lo + (hi - lo) / 3f, m2 = hi - (hi - lo) / 3f;
                if (c.Distance(ray.GetPoint(m1), out unused) <= c.Distance(ray.GetPoint(m2), out unused)) hi = m2;
                else lo = m1;
            }
            float best = (lo + hi) * 0.5f;
            if (c.Distance(ray.GetPoint(best), out unused) > radius + 1e-4f)
            {
                if (c.Distance(ray.GetPoint(end), out unused) > radius) return false;
                best = end;
            }
            lo = 0f;
            hi = best;
            for (int i = 0; i < Steps; i++)
            {
                float m = (lo + hi) * 0.5f;
                if (c.Distance(ray.GetPoint(m), out unused) <= radius) hi = m;
                else lo = m;
            }
            t = hi;
            return true;
        }

        // Collisions are not simulated, so there is nothing to ignore.
        public static void IgnoreCollision(Collider collider1, Collider collider2)
        {
        }
    }
}
