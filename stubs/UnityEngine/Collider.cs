// Engine stand-in: plain replacements for Unity's colliders; no physics is simulated.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; }

        public Collider() { enabled = true; }

        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }

    public class BoxCollider : Collider
    {
    }
}
