// Stand-in for Unity's Transform: a world position, Euler angles and the parent and children.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 angles;

        /// <summary>
        /// This is a world position only: children stay put when the parent moves, unlike Unity,
        /// where they move with it.
        /// </summary>
        public Vector3 position;

        // Kept in [0, 360) as Unity returns them.
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // Along the object's own axes: turned about z, then x, then y, as Unity turns them.
        public void Translate(Vector3 translation)
        {
            Vector3 v = translation;
            float c = Cos(angles.z), s = Sin(angles.z);
            v = new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
            c = Cos(angles.x);
            s = Sin(angles.x);
            v = new Vector3(v.x, v.y * c - v.z * s, v.y * s + v.z * c);
            c = Cos(angles.y);
            s = Sin(angles.y);
            position += new Vector3(v.x * c + v.z * s, v.y, v.z * c - v.x * s);
        }

        static float Wrap(float degrees)
        {
            return (degrees % 360f + 360f) % 360f;
        }

        static float Cos(float degrees)
        {
            return (float)Math.Cos(degrees * Math.PI / 180);
        }

        static float Sin(float degrees)
        {
            return (float)Math.Sin(degrees * Math.PI / 180);
        }
    }
}
