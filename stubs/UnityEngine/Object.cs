// Stands in for the Unity engine's objects and components, which are not rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal float due = float.MaxValue;
        internal virtual bool Gone => destroyed;

        public static bool operator ==(Object a, Object b) => a is null || a.Gone ? b is null || b.Gone : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj, float t = 0f)
        {
            // Marks the object gone at once; Unity destroys it only after the current Update loop.
            if (t <= 0f) obj.destroyed = true;
            else obj.due = Math.Min(obj.due, Engine.time + t);
        }

        /// <summary>
        /// Works only on a GameObject; Unity also accepts a component, cloning its GameObject and
        /// returning the copy's component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object => (T)(Object)(original as GameObject).Copy();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject() : this(true) { }

        internal GameObject(bool inScene)
        {
            components.Add(new Transform { gameObject = this });
            if (inScene) Engine.scene.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (Engine.scene.Contains(this)) Engine.Send(component, "Awake");
            return component;
        }

        internal GameObject Copy()
        {
            var copy = new GameObject { tag = tag, activeSelf = activeSelf };
            copy.components.Clear();
            foreach (var c in components) copy.components.Add(c.Clone(copy));
            foreach (var c in copy.components) Engine.Send(c, "Awake");
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        internal override bool Gone => destroyed || gameObject.destroyed;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Clone(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        Vector3 at;
        /// <summary>
        /// A destroyed transform throws NullReferenceException here; Unity throws
        /// MissingReferenceException.
        /// </summary>
        public Vector3 position { get => this == null ? throw new NullReferenceException() : at; set => at = value; }
        public Quaternion rotation;

        public void Translate(Vector3 translation) => position = position + translation;

        public void LookAt(Vector3 target)
        {
            float dx = target.x - position.x, dy = target.y - position.y, dz = target.z - position.z;
            rotation = Quaternion.Euler(new Vector3(-Mathf.Atan2(dy, MathF.Sqrt(dx * dx + dz * dz)) * Mathf.Rad2Deg, Mathf.Atan2(dx, dz) * Mathf.Rad2Deg, 0f));
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
