// Stand-in for the Unity engine (not the engine): colliders are spheres of a radius the host sets;
// trigger contacts, raycasts and overlap tests run against those spheres. No real physics.
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public float radius = 0.5f;

        internal bool Touches(Collider other) => Vector3.Distance(transform.position, other.transform.position) <= radius + other.radius;
    }

    public class CapsuleCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(origin, direction, out _, maxDistance);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            bool found = false;
            foreach (Collider c in Engine.Active<Collider>().Where(c => c.enabled))
            {
                Vector3 toCenter = c.transform.position - origin;
                if (toCenter.sqrMagnitude <= c.radius * c.radius)
                    continue;
                float along = Vector3.Dot(toCenter, d);
                float offSq = toCenter.sqrMagnitude - along * along;
                if (along < 0 || offSq > c.radius * c.radius)
                    continue;
                float distance = along - Mathf.Sqrt(c.radius * c.radius - offSq);
                if (distance > maxDistance || (found && distance >= hitInfo.distance))
                    continue;
                hitInfo = new RaycastHit { collider = c, point = origin + d * distance, distance = distance };
                found = true;
            }
            return found;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
            => Engine.Active<Collider>().Where(c => c.enabled && Vector3.Distance(position, c.transform.position) <= radius + c.radius).ToArray();
    }
}
