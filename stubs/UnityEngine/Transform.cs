// Stands in for the Unity engine: position, rotation and scale, relative to the parent. Rotation is
// kept about Y alone, the only axis the scripts turn: a half-turn mirrors local x.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPosition;
        Vector3 localEulerAngles;

        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
            set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
        }

        public Vector3 eulerAngles
        {
            get { return parent == null ? localEulerAngles : localEulerAngles + new Vector3(0, parent.eulerAngles.y, 0); }
            set { localEulerAngles = parent == null ? value : value - new Vector3(0, parent.eulerAngles.y, 0); }
        }

        /// <summary>
        /// Moves along the transform's own axes, so after a half-turn about Y local right is world
        /// left.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position += Rotate(translation, eulerAngles.y);
        }

        /// <summary>
        /// Hangs this transform under another; its world position stays where it is.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        internal Vector3 lossyScale
        {
            get
            {
                Vector3 scale = parent == null ? new Vector3(1, 1, 1) : parent.lossyScale;
                return new Vector3(scale.x * localScale.x, scale.y * localScale.y, scale.z * localScale.z);
            }
        }

        internal Vector3 TransformPoint(Vector3 point)
        {
            Vector3 scale = lossyScale;
            Vector3 scaled = new Vector3(point.x * scale.x, point.y * scale.y, point.z * scale.z);
            return position + Rotate(scaled, eulerAngles.y);
        }

        Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Rotate(point - position, -eulerAngles.y);
            Vector3 scale = lossyScale;
            return new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
        }

        static Vector3 Rotate(Vector3 v, float degrees)
        {
            double angle = degrees * Math.PI / 180;
            float cos = (float)Math.Round(Math.Cos(angle), 6);
            float sin = (float)Math.Round(Math.Sin(angle), 6);
            return new Vector3(v.x * cos + v.z * sin, v.y, -v.x * sin + v.z * cos);
        }
    }
}
