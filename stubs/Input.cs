// Stand-in for Unity's Input, KeyCode, Screen, GUI and GUILayout, written for this project (not
// Unity's code): the host holds or lets go keys, buttons and mouse buttons by name.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Space, Keypad2, Keypad4, Keypad6, Keypad7, Keypad8, Keypad9 }

    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

        public static Vector3 mousePosition { get; set; }

        // A key by Unity's name ("space", "left", "[6]"...), a virtual button or "mouse0".."mouse2".
        public static void Hold(string name, bool on)
        {
            if (on && held.Add(name)) down.Add(name);
            if (!on && held.Remove(name)) up.Add(name);
        }

        internal static void Reset() { held.Clear(); down.Clear(); up.Clear(); mousePosition = Vector3.zero; }
        internal static void ClearEdges() { down.Clear(); up.Clear(); }

        static string Name(KeyCode key) => key == KeyCode.Space ? "space" : "[" + key.ToString().Substring(6) + "]";

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
        public static bool GetKeyUp(string name) => up.Contains(name);
        public static bool GetButton(string name) => held.Contains(name);
        public static float GetAxis(string name) => held.Contains(name) ? 1f : 0f;
        public static bool GetMouseButton(int button) => held.Contains("mouse" + button);
        internal static bool GetMouseButtonDown(int button) => down.Contains("mouse" + button);
    }

    public static class Screen
    {
        public static int width => 1024;
        public static int height => 768;
        public static bool showCursor { get; set; }
    }

    public static class GUI
    {
        // True in the frame in which mouse0 went down inside rect (GUI y runs down from the top).
        public static bool Button(Rect position, string text)
        {
            Engine.Drawn.Add(text);
            var mouse = Input.mousePosition;
            return Input.GetMouseButtonDown(0) && position.Contains(new Vector3(mouse.x, Screen.height - mouse.y, 0));
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        public static void FlexibleSpace() { }
        public static void Box(string text) => Engine.Drawn.Add(text);
    }
}
