// Stand-in for the Unity engine's object model (Object, GameObject, components, ScriptableObject):
// a plain replacement written from the scripts' calls, not Unity's code. StandIn drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public Object()
        {
            StandIn.live.Add(this);
        }

        public virtual string name { get; set; }

        /// <summary>Takes effect at the end of the frame; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            if (!(obj is null) && !obj.destroyed && !StandIn.doomed.Contains(obj))
            {
                StandIn.doomed.Add(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject game_object)
            {
                game_object.kept = true;
            }
            else if (target is Component component)
            {
                component.gameObject.kept = true;
            }
        }

        // As in the engine, a destroyed object compares equal to null.
        static bool is_gone(Object obj) => obj is null || obj.destroyed;

        public static bool operator ==(Object a, Object b) => is_gone(a) ? is_gone(b) : !is_gone(b) && ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object obj ? this == obj : is_gone(this) && other is null;

        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active_self = true;
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            StandIn.objects.Add(this);
        }

        public Transform transform { get; }

        public string tag { get; set; } = "Untagged";

        public GameObject gameObject => this;

        public bool activeSelf => active_self;

        public bool activeInHierarchy => active_self && (transform.parent_transform is null || transform.parent_transform.gameObject.activeInHierarchy);

        /// <summary>
        /// This only sets the flag, unlike Unity, which also calls OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            active_self = value;
        }

        /// <summary>
        /// No Awake or OnEnable is called here, unlike Unity, which calls them as the component is
        /// added. Start comes only in StandIn's next frame.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            T component = StandIn.serialized((T)Activator.CreateInstance(typeof(T), true));
            component.game_object = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (!component.destroyed && component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

        /// <summary>Finds active objects only.</summary>
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array here, unlike Unity, which throws.
            return StandIn.objects.Where(g => !g.destroyed && g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject game_object;

        public GameObject gameObject => game_object;

        public Transform transform => game_object.transform;

        public string tag { get => game_object.tag; set => game_object.tag = value; }

        public override string name { get => game_object.name; set => game_object.name = value; }

        public T GetComponent<T>() => game_object.GetComponent<T>();
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parent_transform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }

        public void SetParent(Transform parent)
        {
            parent_transform?.children.Remove(this);
            parent_transform = parent;
            parent?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.Where(c => !c.game_object.destroyed).ToList().GetEnumerator();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => StandIn.start_routine(this, routine);

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)StandIn.method_of(GetType(), methodName).Invoke(this, null));
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double wake;
        internal int frame;
        internal bool done;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => StandIn.serialized((T)Activator.CreateInstance(typeof(T), true));
    }
}
