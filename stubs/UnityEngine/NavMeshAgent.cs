// Stand-in for the Unity engine (not the engine): a nav agent that moves its object straight toward
// its destination at speed units a second, held baseOffset above the ground (y = 0). No path finding.
namespace UnityEngine
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float acceleration = 8f;
        public float angularSpeed = 120f;
        public float baseOffset;

        private bool hasDestination;
        private Vector3 destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasDestination = true;
            return true;
        }

        internal void Move(float deltaTime)
        {
            if (!enabled || !hasDestination)
                return;
            Vector3 from = transform.position;
            Vector3 ground = new Vector3(from.x, 0, from.z);
            Vector3 goal = new Vector3(destination.x, 0, destination.z);
            Vector3 next = Vector3.MoveTowards(ground, goal, speed * deltaTime);
            if ((goal - ground).sqrMagnitude > 1e-6f)
                transform.rotation = Quaternion.LookRotation(goal - ground);
            transform.position = new Vector3(next.x, baseOffset, next.z);
        }
    }
}
