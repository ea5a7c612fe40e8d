// Stand-in for the Unity engine (UnityEngine): only the members this game calls, for running it without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeFieldAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SpaceAttribute : Attribute { }

    public class Object
    {
        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            EngineLoop.objects.Add(this);
            var t = new Transform();
            t.gameObject = this;
            components.Add(t);
            transform = t;
        }

        public Transform transform { get; private set; }

        public bool activeSelf => active;

        public bool activeInHierarchy =>
            active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == active) return;
            active = value;
            if (!value)
                StopCoroutinesBelow(transform);
            else if (activeInHierarchy)
                Shown(transform);
        }

        static void StopCoroutinesBelow(Transform t)
        {
            foreach (var co in EngineLoop.coroutines)
                if (co.owner.gameObject == t.gameObject) co.done = true;
            foreach (var child in t.children) StopCoroutinesBelow(child);
        }

        // Called for objects that have just become active in hierarchy.
        static void Shown(Transform t)
        {
            // Showing an object only wakes behaviours that were never woken and restarts
            // animators; this stub never calls OnEnable, whereas Unity calls it on each enabled
            // behaviour that becomes active.
            foreach (var c in t.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.awoken) EngineLoop.CallAwake(mb);
                if (c is Animator anim) anim.Restart();
            }
            foreach (var child in t.children.ToArray())
                if (child.gameObject.activeSelf) Shown(child);
        }

        /// <summary>
        /// A name that contains '/' is compared whole against each object's name here, whereas
        /// Unity treats it as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var go in EngineLoop.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            if (typeof(T) == typeof(RectTransform))
            {
                if (transform is RectTransform existing) return (T)(Component)existing;
                var old = transform;
                var rt = new RectTransform();
                rt.gameObject = this;
                rt.position = old.position;
                rt.localScale = old.localScale;
                rt.parentTransform = old.parentTransform;
                if (old.parentTransform != null)
                    old.parentTransform.children[old.parentTransform.children.IndexOf(old)] = rt;
                rt.children.AddRange(old.children);
                foreach (var child in rt.children) child.parentTransform = rt;
                components[components.IndexOf(old)] = rt;
                transform = rt;
                return (T)(Component)rt;
            }
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            EngineLoop.components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy) EngineLoop.CallAwake(mb);
            return c;
        }

        public Component AddComponent(System.Type componentType) =>
            (Component)GetType().GetMethod(nameof(AddComponent), System.Type.EmptyTypes).MakeGenericMethod(componentType).Invoke(this, null);

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t) return t;
            return default;
        }

        // As in Unity, only objects active in hierarchy are searched.
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var child in transform.children)
            {
                var found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default;
        }

        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (var c in components.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                for (var type = c.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    MethodInfo m = null;
                    foreach (var candidate in type.GetMethods(BindingFlags.Instance | BindingFlags.Public |
                                                              BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == methodName && candidate.GetParameters().Length == 1) { m = candidate; break; }
                    if (m == null) continue;
                    received = true;
                    try { m.Invoke(c, new[] { value }); }
                    catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                    break;
                }
            }
            if (!received)
                Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled here only changes the flag that Frame checks before calling Start and
        /// Update; Unity would also call OnEnable or OnDisable.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(co);
            co.Advance();
            return co;
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// Each transform stores its own position, and it does not follow the parent; in Unity a
        /// child's world position moves when its parent moves.
        /// </summary>
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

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

        public Transform Find(string path)
        {
            Transform current = this;
            foreach (var part in path.Split('/'))
            {
                Transform next = null;
                foreach (var child in current.children)
                    if (child.gameObject.name == part) { next = child; break; }
                if (next == null) return null;
                current = next;
            }
            return current;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
    }
}
