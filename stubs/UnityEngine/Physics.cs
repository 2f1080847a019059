// Stand-in for Unity's physics queries: Ray, RaycastHit, Collider, BoxCollider and Physics.Raycast.
using System;

namespace UnityEngine
{
    public struct Ray
    {
        private Vector3 m_Origin;
        private Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            m_Origin = origin;
            m_Direction = direction.normalized;
        }

        public Vector3 origin
        {
            get { return m_Origin; }
            set { m_Origin = value; }
        }

        public Vector3 direction
        {
            get { return m_Direction; }
            set { m_Direction = value.normalized; }
        }

        public override string ToString()
        {
            return "Origin: " + m_Origin + ", Dir: " + m_Direction;
        }
    }

    public struct RaycastHit
    {
        /// <summary>
        /// Unity's RaycastHit also reports the hit point, normal and distance, but this stub
        /// records only the collider that was hit, so those values can't be read from a hit here.
        /// </summary>
        public Collider collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
    }

    public class Collider : Component
    {
        [SerializeField]
        private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }

    public class BoxCollider : Collider
    {
        [SerializeField]
        private Vector3 m_Center = Vector3.zero;
        [SerializeField]
        private Vector3 m_Size = Vector3.one;

        public Vector3 center
        {
            get { return m_Center; }
            set { m_Center = value; }
        }

        public Vector3 size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, Mathf.Infinity);
        }

        // Nearest enabled box on an active object; boxes are axis-aligned at position + center,
        // size * lossyScale. A ray starting inside a box does not hit it, as in Unity.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            bool found = false;
            float nearest = maxDistance;
            // Only BoxCollider components are tested here, so other Collider types in the scene
            // are never hit, unlike Unity, which tests every enabled collider.
            foreach (BoxCollider box in Lifecycle.ActiveComponents<BoxCollider>())
            {
                if (!box.enabled)
                {
                    continue;
                }
                Vector3 centre = box.transform.position + box.center;
                Vector3 size = Vector3.Scale(box.size, box.transform.lossyScale);
                Vector3 extents = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) * 0.5f;
                // On a tie the first in hierarchy order stays.
                if (Enter(ray, centre - extents, centre + extents, out float distance) && (found ? distance < nearest : distance <= nearest))
                {
                    found = true;
                    nearest = distance;
                    hitInfo = new RaycastHit { collider = box };
                }
            }
            return found;
        }

        // Slab test: the distance at which the ray enters the box.
        private static bool Enter(Ray ray, Vector3 min, Vector3 max, out float distance)
        {
            distance = 0f;
            double enter = double.NegativeInfinity;
            double exit = double.PositiveInfinity;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z };
            float[] hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-12)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                    {
                        return false;
                    }
                    continue;
                }
                double t1 = (lo[i] - o[i]) / (double)d[i];
                double t2 = (hi[i] - o[i]) / (double)d[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            if (enter > exit || enter < 0)
            {
                return false;
            }
            distance = (float)enter;
            return true;
        }
    }
}
