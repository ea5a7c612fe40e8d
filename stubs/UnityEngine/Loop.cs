// Stand-in for the Unity engine (UnityEngine): only the members this game calls, for running it without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)EngineLoop.now;
        /// <summary>
        /// Time.deltaTime here is always the fixed Step, whereas in Unity it is the measured length
        /// of the last frame and changes from frame to frame.
        /// </summary>
        public static float deltaTime => EngineLoop.Step;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        double resumeAt = double.MinValue;
        Coroutine waitFor;
        int lastFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        // Not stepped twice in one frame; a tiny tolerance absorbs float rounding of the step.
        internal bool Ready =>
            !done && lastFrame != EngineLoop.frame && EngineLoop.now + 1e-6 >= resumeAt &&
            (waitFor == null || waitFor.done);

        internal void Advance()
        {
            lastFrame = EngineLoop.frame;
            resumeAt = double.MinValue;
            waitFor = null;
            while (!done)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { EngineLoop.Log(e); done = true; return; }
                if (done) return; // stopped during its own step
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                if (y is WaitForSeconds w) resumeAt = EngineLoop.now + w.seconds;
                else if (y is Coroutine c) waitFor = c;
                return;
            }
        }
    }

    /// <summary>The Unity player's frame loop, driven by the start program or tests.</summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static double now;
        internal static int frame;

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Fixed time step in seconds; Time.deltaTime equals it.</summary>
        public static float Step { get; set; } = 1f / 30f;

        /// <summary>Clears the scene, all coroutines, Time and Input (not PlayerPrefs).</summary>
        public static void Reset()
        {
            objects.Clear();
            components.Clear();
            coroutines.Clear();
            now = 0;
            frame = 0;
            Input.Clear();
        }

        /// <summary>One frame: time advances, Start/Update run, coroutines advance, the tap is cleared.</summary>
        public static void Frame()
        {
            frame++;
            now += Step;
            var behaviours = new List<MonoBehaviour>();
            foreach (var c in components)
                if (c is MonoBehaviour mb) behaviours.Add(mb);

            foreach (var mb in behaviours)
                if (Runs(mb) && !mb.started) CallStart(mb);
            foreach (var mb in behaviours)
            {
                if (!Runs(mb)) continue;
                if (!mb.started) CallStart(mb);
                Call(mb, "Update");
            }

            foreach (var co in coroutines.ToArray())
                if (co.Ready) co.Advance();
            coroutines.RemoveAll(co => co.done);

            Input.EndFrame();
        }

        /// <summary>Runs frames until that much game time has passed (at least one frame when seconds > 0).</summary>
        public static void Run(float seconds)
        {
            int n = (int)Math.Round(seconds / Step);
            if (n < 1 && seconds > 0) n = 1;
            for (int i = 0; i < n; i++) Frame();
        }

        static bool Runs(MonoBehaviour mb) => mb.enabled && mb.gameObject.activeInHierarchy;

        internal static void CallAwake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Call(mb, "Awake");
        }

        static void CallStart(MonoBehaviour mb)
        {
            if (!mb.awoken) CallAwake(mb);
            mb.started = true;
            if (Call(mb, "Start") is IEnumerator routine) mb.StartCoroutine(routine);
        }

        static object Call(MonoBehaviour mb, string name)
        {
            var m = Find(mb.GetType(), name);
            if (m == null) return null;
            // If Start or Update throws, the error is written to standard error and the frame goes
            // on; Unity reports it in its own console and log.
            try { return m.Invoke(mb, null); }
            catch (Exception e) { Log(e); return null; }
        }

        // The most-derived declaration wins, public or not.
        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                                          BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null) break;
            }
            methods[(type, name)] = found;
            return found;
        }

        internal static void Log(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
        }
    }
}
