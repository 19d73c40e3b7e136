// Stand-in for the Unity engine (not the engine): colliders are spheres of a radius the host sets, or
// upright capsules of that radius and a height; trigger contacts, raycasts and overlap tests run
// against those shapes. No real physics.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public float radius = 0.5f;

        // Half the length of the upright segment that the shape surrounds by radius: 0 for a sphere.
        internal virtual float HalfSegment => 0;

        // Distance from this shape's segment to an upright segment of the given half length at point.
        internal float Distance(Vector3 point, float halfSegment = 0)
        {
            Vector3 d = point - transform.position;
            float dy = Math.Max(0, Math.Abs(d.y) - HalfSegment - halfSegment);
            return Mathf.Sqrt(d.x * d.x + d.z * d.z + dy * dy);
        }

        internal bool Touches(Collider other) => Distance(other.transform.position, other.HalfSegment) <= radius + other.radius;
    }

    // Upright, centred on its object; as in Unity, a height below twice the radius makes a sphere.
    public class CapsuleCollider : Collider
    {
        public float height = 2f;

        internal override float HalfSegment => Math.Max(0, height / 2 - radius);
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
                if (c.Distance(origin) <= c.radius)
                    continue;
                Vector3 bottom = c.transform.position - Vector3.up * c.HalfSegment;
                float distance = Math.Min(Math.Min(HitSphere(origin, d, bottom, c.radius), HitSphere(origin, d, c.transform.position + Vector3.up * c.HalfSegment, c.radius)),
                                          HitSide(origin - bottom, d, c.radius, 2 * c.HalfSegment));
                if (distance > maxDistance || (found && distance >= hitInfo.distance))
                    continue;
                hitInfo = new RaycastHit { collider = c, point = origin + d * distance, distance = distance };
                found = true;
            }
            return found;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
            => Engine.Active<Collider>().Where(c => c.enabled && c.Distance(position) <= radius + c.radius).ToArray();

        // Where a ray from outside first meets a sphere, or infinity.
        private static float HitSphere(Vector3 origin, Vector3 d, Vector3 center, float r)
        {
            Vector3 toCenter = center - origin;
            float along = Vector3.Dot(toCenter, d);
            float offSq = toCenter.sqrMagnitude - along * along;
            return along < 0 || offSq > r * r ? float.PositiveInfinity : along - Mathf.Sqrt(r * r - offSq);
        }

        // Where a ray from outside first meets the side of an upright cylinder standing on the
        // origin (from is the ray's start relative to its base), or infinity.
        private static float HitSide(Vector3 from, Vector3 d, float r, float length)
        {
            float a = d.x * d.x + d.z * d.z, b = from.x * d.x + from.z * d.z, c = from.x * from.x + from.z * from.z - r * r;
            if (a <= 0 || b * b - a * c < 0)
                return float.PositiveInfinity;
            float t = (-b - Mathf.Sqrt(b * b - a * c)) / a;
            float y = from.y + d.y * t;
            return t < 0 || y < 0 || y > length ? float.PositiveInfinity : t;
        }
    }
}
