// Stand-in for the Unity engine's player loop, which can't be had here. It keeps the objects of the
// loaded level and runs their scripts at a fixed frame time as the engine does: Start, Update, due
// Invokes, coroutine steps, delayed destroys, then the level that Application.LoadLevel asked for,
// built by the host's hook. Messages go to methods by name, whatever their access. The host in
// play/ hands on the mouse and time through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds of game time in one frame.</summary>
        public const double frameTime = 0.01;
        internal const double margin = 1e-4;

        /// <summary>Builds a level's objects once it has loaded; the host sets it.</summary>
        public static Action<int> levelBuilder;

        /// <summary>Whether the last frame loaded a level, whose scripts start in the next.</summary>
        public static bool levelLoaded { get; private set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<string> destroyedNames = new HashSet<string>();
        internal static int pendingLevel = -1;

        class Timer
        {
            public MonoBehaviour owner;
            public double due;
            public string method;
            public IEnumerator routine;
            public Object doomed;
        }

        static int frame;
        static double time;
        static readonly List<Timer> invokes = new List<Timer>();
        static readonly List<Timer> routines = new List<Timer>();
        static readonly List<Timer> destroys = new List<Timer>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Frame()
        {
            frame++;
            time = frame * frameTime;
            levelLoaded = false;
            foreach (var script in Scripts())
                if (!script.started && Live(script))
                {
                    script.started = true;
                    Call(script, "Start", null);
                }
            foreach (var script in Scripts())
                if (script.started && Live(script))
                    Call(script, "Update", null);
            foreach (var timer in Due(invokes))
                if (!timer.owner.destroyed)
                    Call(timer.owner, timer.method, null);
            foreach (var timer in Due(routines))
                Step(timer);
            foreach (var timer in Due(destroys))
                Kill(timer.doomed);
            if (pendingLevel >= 0)
                Load();
        }

        /// <summary>
        /// One step of a mouse drag: OnMouseDrag to the object's scripts, then OnTriggerEnter2D to
        /// both sides where its box and another enabled box begin to overlap.
        /// </summary>
        public static void MouseDrag(GameObject moved)
        {
            var before = Touching(moved);
            Send(moved, "OnMouseDrag", null);
            var box = Collider(moved);
            foreach (var other in Touching(moved))
                if (!before.Contains(other))
                {
                    Send(moved, "OnTriggerEnter2D", other);
                    Send(other.gameObject, "OnTriggerEnter2D", box);
                }
        }

        internal static Bounds Box(Transform transform)
        {
            var half = new Vector3(Math.Abs(transform.localScale.x) / 2f, Math.Abs(transform.localScale.y) / 2f, 0f);
            return new Bounds { min = transform.position - half, max = transform.position + half };
        }

        internal static void Send(GameObject target, string method, object arg)
        {
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
                if (!script.destroyed && !target.destroyed)
                    Call(script, method, arg);
        }

        /// <summary>Calls a method by name; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Call(MonoBehaviour target, string name, object arg)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            object result = null;
            try
            {
                result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            if (result is IEnumerator routine)
                Run(target, routine);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(new Timer { owner = owner, method = method, due = time + delay });
        }

        /// <summary>Runs a coroutine up to its first yield, as the engine does.</summary>
        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            Step(new Timer { owner = owner, routine = routine });
        }

        internal static void Destroy(Object doomed, float delay)
        {
            if (delay > 0f)
                destroys.Add(new Timer { doomed = doomed, due = time + delay });
            else
                Kill(doomed);
        }

        static void Step(Timer timer)
        {
            if (timer.owner.destroyed || !timer.routine.MoveNext())
                return;
            var wait = timer.routine.Current as WaitForSeconds;
            timer.due = time + (wait == null ? frameTime / 2 : wait.seconds);
            routines.Add(timer);
        }

        /// <summary>The part, or the object with its children, goes at once.</summary>
        static void Kill(Object doomed)
        {
            if (doomed.destroyed)
                return;
            doomed.destroyed = true;
            if (doomed is Component component)
            {
                component.gameObject.components.Remove(component);
                component.gameObject.gone.Add(component.GetType());
                return;
            }
            var go = (GameObject)doomed;
            objects.Remove(go);
            destroyedNames.Add(go.name);
            foreach (var part in go.components)
                part.destroyed = true;
            foreach (var child in objects.FindAll(o => o.transform.parent == go.transform))
                Kill(child);
        }

        static void Load()
        {
            int level = pendingLevel;
            pendingLevel = -1;
            foreach (var go in objects.ToList())
                Kill(go);
            destroyedNames.Clear();
            invokes.Clear();
            routines.Clear();
            destroys.Clear();
            Application.loadedLevel = level;
            levelLoaded = true;
            Console.WriteLine("level " + level);
            levelBuilder(level);
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        static bool Live(MonoBehaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }

        static List<Timer> Due(List<Timer> timers)
        {
            var due = timers.FindAll(t => t.due <= time + margin);
            timers.RemoveAll(due.Contains);
            return due;
        }

        static BoxCollider2D Collider(GameObject go)
        {
            if (go.destroyed || !go.activeInHierarchy)
                return null;
            return go.components.OfType<BoxCollider2D>().FirstOrDefault(c => c.enabled);
        }

        static List<BoxCollider2D> Touching(GameObject moved)
        {
            var touching = new List<BoxCollider2D>();
            var box = Collider(moved);
            if (box == null)
                return touching;
            var a = Box(moved.transform);
            foreach (var go in objects)
            {
                var other = go == moved ? null : Collider(go);
                if (other == null)
                    continue;
                var b = Box(go.transform);
                if (a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y)
                    touching.Add(other);
            }
            return touching;
        }
    }
}
