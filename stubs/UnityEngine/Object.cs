// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform), which can't be had here. It holds only what the game's scripts, the
// host in play/ and the other stand-ins call; Engine.cs runs it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
                Engine.Destroy(obj, t);
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj, 0f);
        }
    }

    public sealed class GameObject : Object
    {
        public string name;
        internal string tag = "Untagged";
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();
        /// <summary>Engine and 2D Toolkit parts destroyed on this object; they are not added again.</summary>
        internal readonly HashSet<Type> gone = new HashSet<Type>();
        public readonly Transform transform;

        GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        /// <summary>
        /// The active object of that name. Scenes are not written, so a name the level never held
        /// gets a blank placeholder; a destroyed or inactive one gives null.
        /// </summary>
        public static GameObject Find(string name)
        {
            bool held = Engine.destroyedNames.Contains(name);
            foreach (var go in Engine.objects)
            {
                if (go.name != name)
                    continue;
                if (go.activeInHierarchy)
                    return go;
                held = true;
            }
            return held ? null : new GameObject(name);
        }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// A missing engine or 2D Toolkit part is the placeholder's art and is added on first use; a
        /// missing script or tween gives null.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            foreach (var part in components)
                if (part is T found)
                    return found;
            if (typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) || gone.Contains(typeof(T)))
                return null;
            return AddComponent<T>();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var part = (Component)Activator.CreateInstance(type, true);
            part.gameObject = this;
            components.Add(part);
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Exists(need.type.IsInstanceOfType))
                    AddComponent(need.type);
            return part;
        }

        public void SendMessage(string methodName)
        {
            Engine.Send(this, methodName, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string name
        {
            get { return gameObject.name; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Invoke(this, methodName, time);
        }

        public void StartCoroutine(string methodName)
        {
            Engine.Call(this, methodName, null);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(this, routine);
        }
    }

    /// <summary>
    /// Position is world, localPosition is relative to the parent's position; only the z rotation
    /// is turned, and it is never wrapped.
    /// </summary>
    public class Transform : Component
    {
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Keeps the world position, as the engine does.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                var world = position;
                parentTransform = value;
                position = world;
            }
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }
    }
}
