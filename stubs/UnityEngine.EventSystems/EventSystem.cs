// Stand-in for Unity's EventSystem: the current system and UI raycasts against GraphicRaycasters.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        static EventSystem()
        {
            // Subscribed once; Reset must not leave a destroyed system as current.
            EngineHost.Resetting += () => current = null;
        }

        public static EventSystem current { get; set; }

        protected override void OnEnable()
        {
            base.OnEnable();
            current = this;
        }

        protected override void OnDisable()
        {
            if (current == this)
            {
                current = null;
            }
            base.OnDisable();
        }

        public bool IsPointerOverGameObject()
        {
            return IsPointerOverGameObject(-1);
        }

        // One pointer here (the host's), so every id asks the same question.
        public bool IsPointerOverGameObject(int pointerId)
        {
            PointerEventData eventData = new PointerEventData(this);
            eventData.position = Input.mousePosition;
            List<RaycastResult> results = new List<RaycastResult>();
            RaycastAll(eventData, results);
            return results.Count > 0;
        }

        // Every raycast-target Graphic under an active, enabled GraphicRaycaster whose rectangle holds the
        // point; topmost first: higher Canvas.sortingOrder first, then later in hierarchy order first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            List<Hit> hits = new List<Hit>();
            Graphic[] graphics = Object.FindObjectsOfType<Graphic>();
            for (int i = 0; i < graphics.Length; i++)
            {
                Graphic graphic = graphics[i];
                if (!graphic.isActiveAndEnabled || !graphic.raycastTarget || !Contains(graphic, eventData.position))
                {
                    continue;
                }
                GraphicRaycaster raycaster = OwningRaycaster(graphic.transform);
                if (raycaster == null || !raycaster.isActiveAndEnabled)
                {
                    continue;
                }
                Canvas canvas = raycaster.GetComponentInParent<Canvas>();
                hits.Add(new Hit { graphic = graphic, order = canvas != null ? canvas.sortingOrder : 0, index = i });
            }
            hits.Sort((a, b) => a.order != b.order ? b.order.CompareTo(a.order) : b.index.CompareTo(a.index));
            foreach (Hit hit in hits)
            {
                raycastResults.Add(new RaycastResult { gameObject = hit.graphic.gameObject });
            }
        }

        private struct Hit
        {
            public Graphic graphic;
            public int order;
            public int index;
        }

        // The rectangle is centred on the world position and as large as sizeDelta.
        private static bool Contains(Graphic graphic, Vector2 point)
        {
            RectTransform rect = graphic.transform as RectTransform;
            if (rect == null)
            {
                return false;
            }
            Vector3 centre = rect.position;
            Vector2 size = rect.sizeDelta;
            return Mathf.Abs(point.x - centre.x) <= size.x / 2 && Mathf.Abs(point.y - centre.y) <= size.y / 2;
        }

        // The nearest raycaster at or above the graphic handles it, so nested raycasters never report it twice.
        private static GraphicRaycaster OwningRaycaster(Transform t)
        {
            for (; t != null; t = t.parent)
            {
                GraphicRaycaster raycaster = t.GetComponent<GraphicRaycaster>();
                if (raycaster != null)
                {
                    return raycaster;
                }
            }
            return null;
        }
    }
}
