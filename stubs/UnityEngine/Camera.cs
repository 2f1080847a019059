// Stand-in for Unity's Camera: Camera.main and the perspective maths between screen and world.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // Vertical angle in degrees.
        [SerializeField]
        private float m_FieldOfView = 60f;

        // The first active, enabled camera tagged "MainCamera", in hierarchy order.
        public static Camera main
        {
            get
            {
                foreach (Camera camera in Lifecycle.ActiveComponents<Camera>())
                {
                    if (camera.enabled && camera.CompareTag("MainCamera"))
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        private float TanHalf => (float)Math.Tan(m_FieldOfView * Mathf.Deg2Rad / 2f);
        private float Aspect => Screen.width / (float)Screen.height;

        // From the camera's position through the screen point.
        public Ray ScreenPointToRay(Vector3 position)
        {
            float nx = position.x / Screen.width * 2f - 1f;
            float ny = position.y / Screen.height * 2f - 1f;
            Vector3 local = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }

        // Screen pixels, with z the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float nx = local.x / (local.z * TanHalf * Aspect);
            float ny = local.y / (local.z * TanHalf);
            return new Vector3((nx + 1f) / 2f * Screen.width, (ny + 1f) / 2f * Screen.height, local.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }
    }
}
