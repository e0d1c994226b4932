// Stand-in for Unity's Object, Component, MonoBehaviour and SerializeField: only what the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<GameObject> destroyed = new List<GameObject>();

        public virtual string name { get; set; } = "";

        // The clone is named "<name>(Clone)" and gets a copy of each component's fields; its Start is its own, to come.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.SetActive(original.activeSelf);
            clone.transform.position = position;
            clone.transform.eulerAngles = rotation.eulerAngles;
            clone.transform.parent = parent;
            // Only the original's own components are copied; Unity's Instantiate also clones its
            // child objects.
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                clone.AddComponent(component.GetType(), component);
            }
            return clone;
        }

        // As in Unity, the object goes at the end of the frame.
        public static void Destroy(GameObject obj)
        {
            destroyed.Add(obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Unity calls a script's own Awake, Start, Update and messages by name, private or not.
        internal void Call(string method)
        {
            try
            {
                GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
