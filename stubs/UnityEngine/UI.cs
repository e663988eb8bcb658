// Stand-in for the Unity engine's UI (not Unity itself): only the members the project calls.
using UnityEngine;

namespace UnityEngine.UI
{
    /// <summary>
    /// A label on screen.
    /// </summary>
    public class Text : Behaviour
    {
        public string text = "";
    }

    /// <summary>
    /// A picture on screen.
    /// </summary>
    public class Image : Behaviour
    {
    }
}
