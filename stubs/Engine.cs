// Stand-in for the part of the Unity engine that runs the scripts: the objects of the loaded
// scenes, Start, Invoke and coroutines, and the hook by which the host builds a scene. The example
// and the tests call Step where the engine would run a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The build settings: scene names by build index, and the host's code that builds one.
        public static string[] scenes;
        public static Action<int> buildScene;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        internal class Invocation
        {
            public readonly MonoBehaviour target;
            public readonly string methodName;
            public readonly float repeatRate;
            public float dueTime;

            public Invocation(MonoBehaviour target, string methodName, float dueTime, float repeatRate)
            {
                this.target = target;
                this.methodName = methodName;
                this.dueTime = dueTime;
                this.repeatRate = repeatRate;
            }
        }

        // Advances by seconds of real time: each new script's Start once, then the invokes that
        // fall due in scaled time, then the coroutines whose realtime wait is over.
        public static void Step(float seconds)
        {
            foreach (MonoBehaviour script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
            {
                if (started.Add(script))
                {
                    Call(script, "Start");
                }
            }

            float end = Time.time + seconds * Time.timeScale;
            invokes.RemoveAll(i => i.target.gameObject.destroyed);
            Invocation next;
            while ((next = invokes.Where(i => i.dueTime <= end).OrderBy(i => i.dueTime).FirstOrDefault()) != null)
            {
                Time.time = next.dueTime;
                if (next.repeatRate > 0)
                {
                    next.dueTime += next.repeatRate;
                }
                else
                {
                    invokes.Remove(next);
                }
                Call(next.target, next.methodName);
                invokes.RemoveAll(i => i.target.gameObject.destroyed);
                // A script that froze time stops the clock here.
                end = Time.time + (end - Time.time) * Time.timeScale;
            }
            Time.time = end;

            Time.unscaledTime += seconds;
            coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
            foreach (Coroutine routine in coroutines.ToArray())
            {
                while (coroutines.Contains(routine) && routine.wakeTime <= Time.unscaledTime)
                {
                    routine.Resume();
                }
            }
        }

        internal static object Call(MonoBehaviour script, string methodName, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return null;
            }
            return method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }
    }
}
