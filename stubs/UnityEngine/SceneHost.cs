// Stand-in for the Unity engine (not Unity itself): the host loop that wakes a built scene, runs
// its frames and coroutines, and unloads it.
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The scene's objects and the player loop: Awake once for a scene just built, then each frame
    /// Start (once), Update, and the coroutines.
    /// </summary>
    public static class SceneHost
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        private static List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// A running coroutine and the scaled seconds it still waits.
        /// </summary>
        private class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float wait;
        }

        /// <summary>
        /// Calls Awake on every behaviour of the active objects, in the order they were added.
        /// </summary>
        public static void Awake()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                behaviour.Call("Awake", null);
            }
        }

        /// <summary>
        /// One frame of 1/60 of a second times timeScale.
        /// </summary>
        public static void Frame()
        {
            Time.deltaTime = Time.timeScale / 60f;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start", null);
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                behaviour.Call("Update", null);
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                coroutine.wait -= Time.deltaTime;
                // A coroutine whose object was deactivated is dropped and never resumes.
                if (!coroutine.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(coroutine);
                }
                else if (coroutine.wait <= 0.0001f && !Advance(coroutine))
                {
                    coroutines.Remove(coroutine);
                }
            }
        }

        /// <summary>
        /// Clears every object and coroutine of the scene.
        /// </summary>
        public static void Unload()
        {
            objects.Clear();
            coroutines.Clear();
        }

        internal static void Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            if (Advance(coroutine))
            {
                coroutines.Add(coroutine);
            }
        }

        private static bool Advance(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                return false;
            }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.wait = wait == null ? 0 : wait.seconds;
            return true;
        }

        /// <summary>
        /// The enabled behaviours of the active objects, each checked as it is reached.
        /// </summary>
        private static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.GetComponents())
                {
                    if (component is MonoBehaviour behaviour && behaviour.enabled && gameObject.activeSelf)
                    {
                        yield return behaviour;
                    }
                }
            }
        }
    }
}
