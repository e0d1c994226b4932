// Stand-in for Unity's GameObject; its static list is the one open scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; }

        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T), null);
        }

        // A clone's component takes the original's fields before its Awake, as Unity's Instantiate does.
        internal Component AddComponent(Type type, Component original)
        {
            var component = (Component)Activator.CreateInstance(type);
            for (var t = type; original != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(component, field.GetValue(original));
                }
            }
            component.gameObject = this;
            components.Add(component);
            // Awake runs here even on an inactive object, unlike Unity, which waits until the
            // object is activated.
            component.Call("Awake");
            return component;
        }

        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToList())
            {
                component.Call(methodName);
            }
        }

        public static GameObject Find(string name)
        {
            // Checks only the object's own flag, unlike Unity, which also skips an object under an
            // inactive parent.
            return scene.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }
    }
}
