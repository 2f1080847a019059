// Stand-in for Unity's UIBehaviour (base of UI components, with overridable lifecycle messages) and BaseRaycaster.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake()
        {
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void Start()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }

    // Base of the components that find UI objects under a screen point; GraphicRaycaster is the one kind here.
    public abstract class BaseRaycaster : UIBehaviour
    {
    }
}
