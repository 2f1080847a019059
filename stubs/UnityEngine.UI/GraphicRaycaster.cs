// Stand-in for Unity's GraphicRaycaster: marks a canvas whose Graphics EventSystem.RaycastAll may hit.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class GraphicRaycaster : UIBehaviour
    {
    }
}
