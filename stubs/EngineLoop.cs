// Stand-in of the Unity engine, not the engine: its loop, as one fixed step of 0.02 s that the
// host calls per frame, with the clock, waits and coroutines that the album scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const long stepMs = 20;
        // The simulated clock, in whole milliseconds so that waits end on exact frames.
        internal static long now;
        // The loaded scene: every object made since the host last called Unload.
        public static readonly List<GameObject> objects = new List<GameObject>();

        public static void Unload()
        {
            objects.Clear();
        }

        public static void Step()
        {
            now += stepMs;
            Time.deltaTime = stepMs / 1000f;
            foreach (MonoBehaviour b in Live())
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in Live())
                Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in Live())
                Call(b, "Update");
            foreach (MonoBehaviour b in Live())
            {
                foreach (Coroutine c in b.coroutines.ToArray())
                {
                    if (now >= c.resumeAt && !c.Advance())
                        b.coroutines.Remove(c);
                }
            }
        }

        // The behaviours of the scene's active objects, taken anew for each stage of the frame.
        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
            {
                if (!o.activeInHierarchy)
                    continue;
                foreach (Component c in o.components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b != null)
                        live.Add(b);
                }
            }
            return live;
        }

        // Message methods are found by name, private ones too, as the engine does; an exception
        // is logged and the frame goes on.
        static void Call(MonoBehaviour b, string message)
        {
            if (!b.started || !b.gameObject.activeInHierarchy)
                return;
            MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                m?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine
    {
        readonly IEnumerator routine;
        internal long resumeAt;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        // Runs to the next yield; false once the routine has ended. Anything but a wait resumes
        // on the next frame.
        internal bool Advance()
        {
            if (!routine.MoveNext())
                return false;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeAt = EngineLoop.now + (wait == null ? 1 : (long)Math.Round(wait.seconds * 1000));
            return true;
        }
    }
}
