// Stand-in for the Unity engine, which can't run here: the immediate-mode GUI, with only the
// members the game's scripts use. Nothing is drawn; each call of the last OnGUI pass is kept in
// GUI.calls, with its rect in screen pixels, so that a host can read what would show.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle { public Font font; }
    public class GUISkin : Object { }

    public class GUIContent
    {
        public string text, tooltip;
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
    }

    /// <summary>One GUI call: which (Label, Button, DrawTexture, Window, ScrollView) and what it showed.</summary>
    public record GUICall(string call, Rect rect, string text, Texture texture = null, GUIStyle style = null);

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static readonly List<GUICall> calls = new List<GUICall>();
        public static GUISkin skin;
        /// <summary>The tooltip of the control under the mouse, or empty.</summary>
        public static string tooltip;
        static readonly Stack<Vector2> origins = new Stack<Vector2>();

        internal static void BeginPass()
        {
            calls.Clear();
            origins.Clear();
            origins.Push(new Vector2(0, 0));
            tooltip = "";
        }

        /// <summary>Keeps the call with its rect moved into screen pixels, and tells whether the mouse is on it.</summary>
        static bool Keep(string call, Rect rect, string text, Texture texture = null, GUIStyle style = null)
        {
            Vector2 origin = origins.Peek();
            rect = new Rect(rect.x + origin.x, rect.y + origin.y, rect.width, rect.height);
            calls.Add(new GUICall(call, rect, text, texture, style));
            // GUI y runs downward from the top of the screen, mouse y upward from its bottom.
            return rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }

        public static void Label(Rect position, string text, GUIStyle style) => Keep("Label", position, text, null, style);
        public static void Label(Rect position, Texture image) => Keep("Label", position, null, image);
        public static void DrawTexture(Rect position, Texture image) => Keep("DrawTexture", position, null, image);

        /// <summary>True in the frame the host clicks (KeyCode.Mouse0) with the mouse on the button.</summary>
        public static bool Button(Rect position, string text, GUIStyle style) => Keep("Button", position, text, null, style) && Input.GetKeyDown(KeyCode.Mouse0);

        public static bool Button(Rect position, GUIContent content)
        {
            if (!Keep("Button", position, content.text)) return false;
            tooltip = content.tooltip;
            return Input.GetKeyDown(KeyCode.Mouse0);
        }

        /// <summary>Draws the window, then calls func with what it draws placed inside the window.</summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
        {
            Keep("Window", clientRect, text, null, style);
            origins.Push(new Vector2(origins.Peek().x + clientRect.x, origins.Peek().y + clientRect.y));
            func(id);
            origins.Pop();
            return clientRect;
        }

        /// <summary>Clamps the scroll position to the content, then places what is drawn until
        /// EndScrollView inside position, scrolled.</summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, System.Math.Max(0, viewRect.width - position.width));
            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, System.Math.Max(0, viewRect.height - position.height));
            Keep("ScrollView", position, null);
            Vector2 origin = origins.Peek();
            origins.Push(new Vector2(origin.x + position.x - scrollPosition.x, origin.y + position.y - scrollPosition.y));
            return scrollPosition;
        }

        public static void EndScrollView() => origins.Pop();
    }
}
