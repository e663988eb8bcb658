// Stand-in for the Unity engine (not Unity itself): scene objects, with only the members that
// the project's scripts and its example call.
using UnityEngine;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything in the scene.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// The first such component of an active object.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (GameObject gameObject in SceneHost.objects)
            {
                T component = gameObject.GetComponent<T>();
                if (gameObject.activeSelf && component != null)
                {
                    return component;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// A named, tagged object of the scene that holds components. There is no parenting, so
    /// activeInHierarchy is the same as activeSelf.
    /// </summary>
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        private bool active = true;
        private List<Component> components = new List<Component>();

        /// <summary>
        /// The new object joins the scene, active, with a Transform.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            SceneHost.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// Adds the component without calling its Awake: the host calls Awake once the scene is
        /// wired, as scene loading does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        internal List<Component> GetComponents()
        {
            return new List<Component>(components);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>
        /// Calls the method of that name, public or private, on each MonoBehaviour of this object
        /// that has it; a method with a parameter gets the value.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in GetComponents())
            {
                if (component is MonoBehaviour behaviour)
                {
                    behaviour.Call(methodName, value);
                }
            }
        }

        /// <summary>
        /// The first active object of that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in SceneHost.objects)
            {
                if (gameObject.activeSelf && gameObject.name == name)
                {
                    return gameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// The first active object with that tag, or null.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject gameObject in SceneHost.objects)
            {
                if (gameObject.activeSelf && gameObject.CompareTag(tag))
                {
                    return gameObject;
                }
            }
            return null;
        }
    }
}
