// Stand-in for the Unity engine's UI (UnityEngine.UI), which can't be had here: only the members the game calls.
using System;

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }

    /// <summary>
    /// A bar whose fill is kept within 0..1, as the engine clamps it.
    /// </summary>
    public class Image
    {
        private float fill;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }
}
