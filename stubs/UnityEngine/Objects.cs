// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform and the
// few components, attributes and messages the scripts use. Unity is not rebuilt: there is no
// renderer, physics, audio or network, only the members the scripts call doing their plain work.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // Copies the original's object with its children and points references inside the copy at
        // the copy, as the engine does for a prefab.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var copies = new Dictionary<Object, Object>();
            GameObject copy = source.Copy(null, copies);
            foreach (Component c in copies.Values.OfType<Component>()) c.Remap(copies);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (T)copies[original];
        }

        // The object and its children are gone at the end of the frame.
        public static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
            foreach (Transform child in obj.transform.children) Destroy(child.gameObject);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool asset;
        internal bool destroyed;

        public bool active { get; set; } = true;
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Also adds what the component's [RequireComponent] names.
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        // Active objects of the running scene only; null when none.
        public static GameObject Find(string name) => Engine.Scene().FirstOrDefault(o => o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Scene().Where(o => o.tag == tag).ToArray();

        internal GameObject Copy(Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            copies[this] = copy;
            copies[transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.local = transform.local;
            copy.transform.localTurn = transform.localTurn;
            foreach (Component c in components.Where(c => c != transform))
            {
                Component clone = c.Clone();
                copy.components.Add(clone);
                copies[c] = clone;
            }
            foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform, copies);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        // The object's active flag, as old scripts use it on any component.
        public bool active { get => gameObject.active; set => gameObject.active = value; }

        public NetworkView networkView => GetComponent<NetworkView>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Clone() => (Component)MemberwiseClone();

        internal void Remap(Dictionary<Object, Object> copies)
        {
            for (Type t = GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(this) is Object o && copies.TryGetValue(o, out Object copy)) f.SetValue(this, copy);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal N.Vector3 local;
        internal N.Quaternion localTurn = N.Quaternion.Identity;

        N.Vector3 World => parent == null ? local : parent.World + N.Vector3.Transform(local, parent.Turn);
        N.Quaternion Turn => parent == null ? localTurn : parent.Turn * localTurn;

        // Set while a scene is built; the object keeps its place in the world.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                N.Vector3 world = World;
                N.Quaternion turn = Turn;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = new Vector3(world);
                rotation = new Quaternion(turn);
            }
        }

        public Vector3 position
        {
            get => new Vector3(World);
            set => local = parent == null ? value.Numerics : N.Vector3.Transform(value.Numerics - parent.World, N.Quaternion.Inverse(parent.Turn));
        }

        public Quaternion rotation
        {
            get => new Quaternion(Turn);
            set => localTurn = parent == null ? value.Numerics : N.Quaternion.Inverse(parent.Turn) * value.Numerics;
        }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation)
        {
            position = new Vector3(World + N.Vector3.Transform(translation.Numerics, Turn));
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Collider : Component
    {
    }

    // What a script's OnCollisionEnter is told of the other body.
    public class Collision
    {
        internal Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    // No sound: audio is a device.
    public class AudioSource : Behaviour
    {
        public void Play()
        {
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class RPC : Attribute
    {
    }

    public enum RPCMode
    {
        All
    }

    // One peer and no network: an RPC runs the [RPC] method of that name on this object's scripts.
    public class NetworkView : Behaviour
    {
        internal bool remote;

        public bool isMine => !remote;

        public void RPC(string name, RPCMode mode)
        {
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null && method.IsDefined(typeof(RPC))) method.Invoke(script, null);
            }
        }
    }
}
