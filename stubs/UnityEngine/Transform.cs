// Stand-in for Unity's Transform and RectTransform: the hierarchy (parent, children, Find by name)
// and local/world position, rotation and scale through the parents.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Local position, rotation and scale are public fields in this stub, while Unity exposes them
    /// as properties.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        [NonSerialized] Transform parent_transform;

        public Transform parent { get { return parent_transform; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }

        internal GameObject Root_Object { get { return parent_transform is null ? gameObject : parent_transform.Root_Object; } }

        public Vector3 position
        {
            get { return parent_transform is null ? localPosition : parent_transform.Transform_Point(localPosition); }
            set { localPosition = parent_transform is null ? value : parent_transform.Inverse_Point(value); }
        }
        public Quaternion rotation
        {
            get { return parent_transform is null ? localRotation : parent_transform.rotation * localRotation; }
            set { localRotation = parent_transform is null ? value : Quaternion.Inverse(parent_transform.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
        internal Vector3 lossyScale
        {
            // Multiplies scales axis by axis and ignores parent rotation, so under a rotated,
            // non-uniformly scaled parent this differs from Unity's lossyScale, which is also
            // public in Unity.
            get { return parent_transform is null ? localScale : Vector3.Scale(parent_transform.lossyScale, localScale); }
        }

        Vector3 Transform_Point(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        Vector3 Inverse_Point(Vector3 p)
        {
            Vector3 s = lossyScale, d = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
        }

        internal void Set_World(Vector3 p, Quaternion r, Vector3 s)
        {
            position = p;
            rotation = r;
            Vector3 ps = parent_transform is null ? new Vector3(1f, 1f, 1f) : parent_transform.lossyScale;
            localScale = new Vector3(ps.x == 0 ? 0 : s.x / ps.x, ps.y == 0 ? 0 : s.y / ps.y, ps.z == 0 ? 0 : s.z / ps.z);
        }

        public void SetParent(Transform parent)
        {
            Vector3 p = position, s = lossyScale;
            Quaternion r = rotation;
            Attach_To(parent);
            Set_World(p, r, s);
        }

        internal void Attach_To(Transform parent)
        {
            if (!(parent_transform is null)) parent_transform.children.Remove(this);
            parent_transform = parent;
            if (!(parent is null))
            {
                parent.children.Add(this);
                if (parent.gameObject.is_asset) Mark_Asset(gameObject);
                gameObject.Wake_Hierarchy();
            }
        }

        static void Mark_Asset(GameObject go)
        {
            go.is_asset = true;
            Host.objects.Remove(go);
            foreach (Component c in go.components) if (c is MonoBehaviour mb) Host.behaviours.Remove(mb);
            foreach (Transform child in go.transform.children) Mark_Asset(child.gameObject);
        }

        internal void Move_To(Transform other)
        {
            other.localPosition = localPosition; other.localRotation = localRotation; other.localScale = localScale;
            other.children = children;
            foreach (Transform child in children) child.parent_transform = other;
            if (!(parent_transform is null))
                parent_transform.children[parent_transform.children.IndexOf(this)] = other;
            other.parent_transform = parent_transform;
        }

        internal bool Is_Under(Transform t)
        {
            for (Transform x = this; !(x is null); x = x.parent_transform) if (x == (object)t) return true;
            return false;
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }

        public Transform FindChild(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                t = t.children.Find(c => c.name == part && !c.IsDead);
                if (t is null) return null;
            }
            return t;
        }

        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        /// <summary>
        /// Enumerates a copy of the child list, so reparenting children inside a foreach skips
        /// none, unlike Unity, whose enumerator reads the live children by index.
        /// </summary>
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        internal Vector2 sizeDelta;

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            // Stores the size straight into sizeDelta and ignores the anchors, while Unity sets
            // the size relative to the anchors, so the two agree only when the anchors coincide.
            if (axis == Axis.Horizontal) sizeDelta.x = size; else sizeDelta.y = size;
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
