// Stand-in for Unity's Renderer, MeshRenderer and ParticleSystem: state only, nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField]
        private Material m_Material;

        // A renderer made without one gets a new default material.
        public Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material { name = "Default-Material" };
                }
                return m_Material;
            }
            set { m_Material = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
