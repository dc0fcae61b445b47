// Plain stand-in for Unity's UI components (not Unity's code): only what the scripts and the
// player use.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        /// <summary>Clamped to 0..1.</summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour { }
}
