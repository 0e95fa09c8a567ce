// Engine stand-in: plain replacements for Unity's colliders. Each has a shape in world space taken from its
// transform (box, sphere, or a capsule for CharacterController) that Physics answers queries from; no physics
// is simulated.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; }

        public Collider() { enabled = true; }

        public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

        // Distance from a world point to the shape (0 inside), and the point of the shape nearest to it.
        internal virtual float Distance(Vector3 point, out Vector3 nearest)
        {
            return BoxDistance(bounds, point, out nearest);
        }

        internal static float BoxDistance(Bounds box, Vector3 point, out Vector3 nearest)
        {
            Vector3 min = box.min, max = box.max;
            nearest = new Vector3(Mathf.Clamp(point.x, min.x, max.x), Mathf.Clamp(point.y, min.y, max.y), Mathf.Clamp(point.z, min.z, max.z));
            return Vector3.Distance(point, nearest);
        }

        // The largest absolute component of the collider's world scale, as Unity scales round shapes.
        internal float MaxScale()
        {
            Vector3 s = transform.lossyScale;
            return Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        // The axis-aligned box around the rotated, scaled box.
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                Vector3 half = new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), Mathf.Abs(size.z * s.z)) * 0.5f;
                Quaternion r = transform.rotation;
                Vector3 ax = r * new Vector3(half.x, 0f, 0f), ay = r * new Vector3(0f, half.y, 0f), az = r * new Vector3(0f, 0f, half.z);
                Vector3 extents = new Vector3(
                    Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
                    Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y),
                    Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
                return new Bounds(transform.TransformPoint(center), extents * 2f);
            }
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;

        public override Bounds bounds
        {
            get
            {
                float r = radius * MaxScale();
                return new Bounds(transform.TransformPoint(center), Vector3.one * (2f * r));
            }
        }

        internal override float Distance(Vector3 point, out Vector3 nearest)
        {
            Vector3 c = transform.TransformPoint(center);
            float r = radius * MaxScale();
            Vector3 d = point - c;
            float len = d.magnitude;
            if (len <= r)
            {
                nearest = point;
                return 0f;
            }
            nearest = c + d * (r / len);
            return len - r;
        }
    }

    // A capsule along the object's up axis, as the character controller of an NPC.
    public class CharacterController : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;

        // Moves the transform by the motion; nothing blocks it, as no collisions are simulated.
        public void Move(Vector3 motion)
        {
            transform.position += motion;
        }

        float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.z));
            }
        }

        void Segment(out Vector3 a, out Vector3 b)
        {
            Vector3 c = transform.TransformPoint(center);
            float half = Mathf.Max(0f, height * Mathf.Abs(transform.lossyScale.y) * 0.5f - WorldRadius);
            Vector3 up = transform.rotation * Vector3.up;
            a = c - up * half;
            b = c + up * half;
        }

        public override Bounds bounds
        {
            get
            {
                Vector3 a, b;
                Segment(out a, out b);
                float r = WorldRadius;
                Bounds box = new Bounds(a, Vector3.one * (2f * r));
                box.Encapsulate(new Bounds(b, Vector3.one * (2f * r)));
                return box;
            }
        }

        internal override float Distance(Vector3 point, out Vector3 nearest)
        {
            Vector3 a, b;
            Segment(out a, out b);
            Vector3 ab = b - a;
            float t = ab.sqrMagnitude > 0f ? Mathf.Clamp01(Vector3.Dot(point - a, ab) / ab.sqrMagnitude) : 0f;
            Vector3 onAxis = a + ab * t;
            Vector3 d = point - onAxis;
            float len = d.magnitude;
            float r = WorldRadius;
            if (len <= r)
            {
                nearest = point;
                return 0f;
            }
            nearest = onAxis + d * (r / len);
            return len - r;
        }
    }
}
