// Stand-in for Unity's Input: the host's pointer as mouse and "Fire1", keys pressed by the host, no touches.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static Vector3 pointer;
        private static Vector3 lastPointer;
        private static bool pointerKnown;
        private static bool down;
        private static bool lastDown;
        private static bool buttonDown;
        private static bool buttonUp;
        private static Vector3 pointerDelta;
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition => pointer;
        public static int touchCount => 0;

        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds.");
        }

        /// <summary>
        /// Fire1 is the only button here, and any other name gives false. Unity reads every button
        /// set up in the Input Manager and throws an ArgumentException for a name that is not set
        /// up.
        /// </summary>
        public static bool GetButton(string buttonName)
        {
            return buttonName == "Fire1" && down;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == "Fire1" && buttonDown;
        }

        public static bool GetButtonUp(string buttonName)
        {
            return buttonName == "Fire1" && buttonUp;
        }

        // Pointer movement since the last frame, in pixels * 0.1.
        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                case "Mouse X":
                    return pointerDelta.x * 0.1f;
                case "Mouse Y":
                    return pointerDelta.y * 0.1f;
                // An unknown axis name gives 0 here, while Unity throws an ArgumentException for
                // an axis that is not set up.
                default:
                    return 0f;
            }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        internal static void SetPointer(Vector3 screen, bool isDown)
        {
            // The first position has no earlier one, so it is not a movement.
            if (!pointerKnown)
            {
                lastPointer = screen;
                pointerKnown = true;
            }
            pointer = screen;
            down = isDown;
        }

        internal static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        // Edges and movement are measured against the state at the end of the previous frame.
        internal static void BeginFrame()
        {
            buttonDown = down && !lastDown;
            buttonUp = !down && lastDown;
            pointerDelta = pointer - lastPointer;
            keysDown.Clear();
            keysDown.UnionWith(pressed);
            pressed.Clear();
        }

        internal static void EndFrame()
        {
            lastDown = down;
            lastPointer = pointer;
            buttonDown = false;
            buttonUp = false;
            pointerDelta = Vector3.zero;
            keysDown.Clear();
        }

        internal static void Reset()
        {
            pointer = Vector3.zero;
            lastPointer = Vector3.zero;
            pointerKnown = false;
            down = false;
            lastDown = false;
            buttonDown = false;
            buttonUp = false;
            pointerDelta = Vector3.zero;
            pressed.Clear();
            keysDown.Clear();
        }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    // Unity's value.
    public enum KeyCode
    {
        Z = 122
    }
}
