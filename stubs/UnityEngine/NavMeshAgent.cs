// Stand-in for Unity's NavMeshAgent: walks its transform straight to the destination, no navmesh.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        [SerializeField]
        private float m_Speed = 3.5f;
        [SerializeField]
        private float m_StoppingDistance;
        private Vector3 target;

        public float stoppingDistance
        {
            get { return m_StoppingDistance; }
            set { m_StoppingDistance = value; }
        }

        public bool hasPath { get; private set; }
        public float remainingDistance { get; private set; }
        public bool isStopped { get; set; }

        public Vector3 destination
        {
            get { return target; }
            set { SetDestination(value); }
        }

        // Straight line, so the next corner is the destination.
        public Vector3 steeringTarget => target;

        public bool SetDestination(Vector3 target)
        {
            if (!isActiveAndEnabled)
            {
                return false;
            }
            this.target = target;
            hasPath = true;
            remainingDistance = Vector3.Distance(transform.position, target);
            return true;
        }

        public void ResetPath()
        {
            hasPath = false;
            remainingDistance = 0f;
        }

        // A disabled agent leaves the navmesh and loses its path.
        internal override void EnabledChanged()
        {
            if (!enabled)
            {
                ResetPath();
            }
        }

        // Called by EngineHost.Step before Update: speed * dt along the line; arriving ends the path.
        internal void Move(float dt)
        {
            if (!hasPath || isStopped)
            {
                return;
            }
            Vector3 next = Vector3.MoveTowards(transform.position, target, m_Speed * dt);
            transform.position = next;
            remainingDistance = Vector3.Distance(next, target);
            if (next.Equals(target))
            {
                ResetPath();
            }
        }
    }
}
