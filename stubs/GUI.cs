// Stand-in for the Unity engine's immediate-mode GUI and its UI components (Image, Text) that
// src/ calls: they keep the text and values they are given and draw nothing. Not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>The texts the GUI calls were given this frame, for the host to read.</summary>
        public static readonly List<string> shown = new List<string>();

        /// <summary>True on the frame the mouse button goes down inside the rect (y from the top).</summary>
        public static bool Button(Rect position, string text)
        {
            shown.Add(text);
            float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
            return Input.GetMouseButtonDown(0) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
        }

        public static void Label(Rect position, string text) => shown.Add(text);
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void Label(string text) => GUI.shown.Add(text);
        public static void EndArea() { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
