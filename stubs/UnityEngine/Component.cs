// Stand-in for the Unity engine (not Unity itself): components, with only the members that the
// project's scripts and its example call.
using UnityEngine;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// A component that can be switched off.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// A script. The host calls its Awake, Start and Update by name, public or private.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield now; the host loop advances it after that.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            SceneHost.Start(this, routine);
        }

        internal void Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { value };
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }
    }

    /// <summary>
    /// A coroutine that yields this waits that many scaled seconds.
    /// </summary>
    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Three floats: x, y and z.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// The object's rotation, as angles in degrees.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 eulerAngles;

        public void Rotate(float x, float y, float z)
        {
            eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
        }
    }

    /// <summary>
    /// A body that touches triggers.
    /// </summary>
    public class Collider : Component
    {
    }

    /// <summary>
    /// Draws the object while enabled.
    /// </summary>
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// Draws the object's mesh.
    /// </summary>
    public class MeshRenderer : Renderer
    {
    }

    /// <summary>
    /// A sound source; playing prints whose sound plays.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Debug.Log("sound: " + name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
