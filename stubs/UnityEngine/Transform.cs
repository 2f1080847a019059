// Stand-in for Unity's Transform and RectTransform: the hierarchy and local/world placement.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPositionValue = Vector3.zero;
        internal Quaternion localRotationValue = Quaternion.identity;
        internal Vector3 localScaleValue = Vector3.one;

        public Transform parent
        {
            get { return parentT; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while ((object)t.parentT != null)
                {
                    t = t.parentT;
                }
                return t;
            }
        }

        public int childCount => children.Count;

        public Vector3 localPosition
        {
            get { return localPositionValue; }
            set { localPositionValue = value; }
        }

        public Vector3 localScale
        {
            get { return localScaleValue; }
            set { localScaleValue = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotationValue.eulerAngles; }
            set { localRotationValue = Quaternion.Euler(value); }
        }

        // World = parent.position + parent.rotation * Scale(parent.lossyScale, local).
        public Vector3 position
        {
            get { return (object)parentT == null ? localPositionValue : parentT.TransformPoint(localPositionValue); }
            set { localPositionValue = (object)parentT == null ? value : parentT.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return (object)parentT == null ? localRotationValue : parentT.rotation * localRotationValue; }
            set { localRotationValue = (object)parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>
        /// Unity builds world placement from each level's full matrix, but here lossyScale is a
        /// per-axis product of local scales that ignores rotations in the chain. With a rotated
        /// child under a parent scaled unevenly, for example a parent scale of (2, 1, 1) and a
        /// child rotated 90 degrees about z, this value and TransformPoint differ from Unity's
        /// result. With uniform scales or no rotation they agree.
        /// </summary>
        public Vector3 lossyScale => (object)parentT == null ? localScaleValue : Vector3.Scale(parentT.lossyScale, localScaleValue);

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + rotation * Vector3.Scale(lossyScale, point);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            return Divide(Quaternion.Inverse(rotation) * (point - position), lossyScale);
        }

        // A zero scale axis maps to zero instead of infinity.
        private static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (ReferenceEquals(newParent, parentT))
            {
                return;
            }
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            bool wasActive = go.activeInHierarchy;

            Detach();
            parentT = newParent;
            if ((object)newParent != null)
            {
                newParent.children.Add(this);
            }
            else if (!go.isAsset)
            {
                Lifecycle.Roots.Add(go);
            }

            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                localScaleValue = (object)newParent == null ? worldScale : Divide(worldScale, newParent.lossyScale);
            }

            // Moving under an inactive parent (or out of one) changes what is awake.
            bool nowActive = go.activeInHierarchy;
            if (!wasActive && nowActive)
            {
                Lifecycle.Wake(go);
            }
            else if (wasActive && !nowActive)
            {
                Lifecycle.Sleep(go);
            }
        }

        // Out of the parent's children, or out of the scene roots.
        internal void Detach()
        {
            if ((object)parentT != null)
            {
                parentT.children.Remove(this);
            }
            else
            {
                Lifecycle.Roots.Remove(go);
            }
        }

        /// <summary>
        /// An index outside 0 to childCount - 1 throws the List's ArgumentOutOfRangeException here,
        /// whereas Unity throws its own exception for a child out of bounds.
        /// </summary>
        public Transform GetChild(int index)
        {
            return children[index];
        }

        // Each "/" part is a direct child by name, inactive ones included.
        public Transform Find(string n)
        {
            Transform at = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in at.children)
                {
                    if (child.go.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if ((object)next == null)
                {
                    return null;
                }
                at = next;
            }
            return at;
        }

        private IList Siblings()
        {
            return (object)parentT != null ? (IList)parentT.children : Lifecycle.Roots;
        }

        private object SiblingEntry()
        {
            return (object)parentT != null ? (object)this : go;
        }

        public int GetSiblingIndex()
        {
            return Siblings().IndexOf(SiblingEntry());
        }

        public void SetSiblingIndex(int index)
        {
            IList siblings = Siblings();
            object entry = SiblingEntry();
            siblings.Remove(entry);
            if (index < 0)
            {
                index = 0;
            }
            if (index > siblings.Count)
            {
                index = siblings.Count;
            }
            siblings.Insert(index, entry);
        }

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; (object)t != null; t = t.parentT)
            {
                if (ReferenceEquals(t, parent))
                {
                    return true;
                }
            }
            return false;
        }

        // Local euler degrees, applied in the object's own space.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotationValue = localRotationValue * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        // Along the object's own axes (Space.Self).
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++)
            {
                yield return children[i];
            }
        }

        // Instantiate copies placement here; RectTransform adds its own fields.
        internal virtual void CopyFrom(Transform source)
        {
            localPositionValue = source.localPositionValue;
            localRotationValue = source.localRotationValue;
            localScaleValue = source.localScaleValue;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

        // Anchors are not kept, so the anchored position is the local x, y.
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPositionValue.x, localPositionValue.y); }
            set { localPositionValue = new Vector3(value.x, value.y, localPositionValue.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return localPositionValue; }
            set { localPositionValue = value; }
        }

        public Rect rect
        {
            get
            {
                // The size is always sizeDelta, so a 100 by 100 rect with pivot (0.5, 0.5) spans
                // -50 to 50. In Unity that holds only when the anchors meet at one point, because
                // stretched anchors add part of the parent's size.
                Vector2 size = sizeDelta;
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }

        internal override void CopyFrom(Transform source)
        {
            base.CopyFrom(source);
            if (source is RectTransform rect)
            {
                sizeDelta = rect.sizeDelta;
                pivot = rect.pivot;
            }
        }
    }
}
