// Stand-in for Unity's Input, KeyCode, Time and Debug. The example sets the held keys, the wheel and the mouse.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        A, D, F, S, W, Space, LeftShift, Escape
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        // How far the wheel turns in the next frame.
        public static float scrollWheel { get; set; }

        public static void Hold(params KeyCode[] keys)
        {
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);

        public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? scrollWheel : 0f;

        internal static void EndFrame()
        {
            heldBefore = new HashSet<KeyCode>(held);
            scrollWheel = 0f;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
