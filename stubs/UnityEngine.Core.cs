// Stand-in for Unity's object model (UnityEngine): Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform and RectTransform, written from what the game's scripts call.
// Every object the game builds is UI, so a GameObject's transform is always a RectTransform here.
// World coordinates are screen pixels; rotation does not move positions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// A destroyed object equals null and is false as a bool, yet its members can still be read:
    /// the scripts touch objects they destroyed earlier.
    /// </summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other) || other == null && !this;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Destroyed at the end of the frame with its children and components (the scripts destroy
        /// only GameObjects).
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            if (obj) Engine.Doom(obj);
        }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null, false);

        /// <summary>
        /// Clones the original's whole GameObject tree with its components. Every field of the clones
        /// (private and inherited ones too, and the items of arrays and lists) that referred inside
        /// the original tree refers to the clone's counterpart; UnityEvents start empty. The clone's
        /// behaviours get Awake once the clone is complete. A Component original returns the clone's
        /// counterpart of it.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copies = new List<Component>();
            GameObject root = CloneTree(source, map, copies);
            foreach (Component copy in copies)
            {
                for (Type type = copy.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        field.SetValue(copy, CopyValue(field.GetValue(copy), map));
                }
            }
            root.name = source.name + "(Clone)";
            root.transform.parent = null;
            if (parent == null || worldPositionStays) root.transform.localPosition = source.transform.position;
            if (parent != null) root.transform.SetParent(parent, worldPositionStays);
            foreach (Component copy in copies)
            {
                if (copy is MonoBehaviour behaviour) Engine.Attach(behaviour);
            }
            Engine.AwakeNew();
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<Component> copies)
        {
            var clone = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = clone;
            clone.components.Clear();
            foreach (Component component in source.components)
            {
                var copy = (Component)component.MemberwiseClone();
                copy.destroyed = false;
                if (copy is MonoBehaviour behaviour) behaviour.started = false;
                map[component] = copy;
                clone.components.Add(copy);
                copies.Add(copy);
            }
            clone.transform = (Transform)map[source.transform];
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, map, copies);
            return clone;
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object obj:
                    return map.TryGetValue(obj, out Object copy) ? copy : obj;
                case UnityEventBase unityEvent:
                    return Activator.CreateInstance(unityEvent.GetType());
                case Array array:
                    var arrayCopy = (Array)array.Clone();
                    for (int i = 0; i < array.Length; i++) arrayCopy.SetValue(CopyValue(array.GetValue(i), map), i);
                    return arrayCopy;
                case IList list:
                    var listCopy = (IList)Activator.CreateInstance(list.GetType());
                    foreach (object item in list) listCopy.Add(CopyValue(item, map));
                    return listCopy;
                default:
                    return value;
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; internal set; }
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            transform.LayoutChanged();
            transform.parent?.LayoutChanged();
        }

        /// <summary>
        /// The transform is already a RectTransform, so asking for either returns it. A behaviour
        /// added while a scene is being built gets Awake when the build is done, otherwise at once.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            if (typeof(Transform).IsAssignableFrom(typeof(T))) return (T)(Component)transform;
            var component = (T)Activator.CreateInstance(typeof(T));
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.Attach(behaviour);
                Engine.AwakeNew();
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// This object first, then its children depth first, inactive ones included.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found != null) break;
                found = child.gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        /// <summary>
        /// This object's and its children's, depth first, inactive ones included (the host asks
        /// only for all of them).
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return GetComponents<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>(true))).ToArray();
        }

        internal void DestroyNow()
        {
            transform.parent?.LayoutChanged();
            transform.parent?.children.Remove(transform);
            Discard();
        }

        internal void Discard()
        {
            if (destroyed) return;
            destroyed = true;
            foreach (Component component in components) component.destroyed = true;
            foreach (Transform child in transform.children) child.gameObject.Discard();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject?.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// Made with new (as the scripts do for helpers) it belongs to no GameObject and gets no
    /// Awake, Start or Update, but can still run coroutines.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>
    /// World position = parent's world position + parent's lossy scale * localPosition.
    /// </summary>
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform parent { get; internal set; }
        public int childCount => children.Count;
        public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition);
            set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
        }

        /// <summary>Only the DORotate tween reads and sets it, on the rotated object itself.</summary>
        public Vector3 eulerAngles { get; set; }

        /// <summary>
        /// A scale of 0 on an axis cannot be undone; that axis maps to 0.
        /// </summary>
        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 offset = point - position, scale = lossyScale;
            return new Vector3(Divide(offset.x, scale.x), Divide(offset.y, scale.y), Divide(offset.z, scale.z));
        }

        static float Divide(float value, float scale) => scale == 0 ? 0 : value / scale;

        public void SetParent(Transform newParent) => SetParent(newParent, true);

        /// <summary>
        /// The object becomes its new parent's last child; with worldPositionStays it keeps its world
        /// position, otherwise its local one. A destroyed object stays out of the hierarchy.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (destroyed || ReferenceEquals(newParent, parent)) return;
            Vector3 world = position;
            if (parent != null)
            {
                parent.children.Remove(this);
                parent.LayoutChanged();
            }
            parent = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
                newParent.LayoutChanged();
            }
            if (worldPositionStays) position = world;
        }

        internal void LayoutChanged()
        {
            GridLayoutGroup grid = GetComponent<GridLayoutGroup>();
            if (grid != null) grid.dirty = true;
        }
    }

    /// <summary>
    /// Pivot and anchors sit at the centre, so anchoredPosition is the local position. A panel's
    /// offsetMin moves its lower-left corner: the panel shrinks by the move and its centre follows
    /// by half of it.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        Vector2 size = new Vector2(100, 100);
        Vector2 lowerLeft;

        public Vector2 sizeDelta
        {
            get => size;
            set
            {
                size = value;
                LayoutChanged();
            }
        }

        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        public Vector2 offsetMin
        {
            get => lowerLeft;
            set
            {
                Vector2 move = value - lowerLeft;
                lowerLeft = value;
                sizeDelta -= move;
                localPosition += (Vector3)(move / 2);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
