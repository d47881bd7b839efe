// Stand-in for UnityEngine.Input and KeyCode: keys, mouse buttons and touches, from the host's input events.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Input
    {
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_KeysUp = new HashSet<KeyCode>();
        static readonly HashSet<int> s_MouseButtons = new HashSet<int>();
        static readonly HashSet<int> s_MouseButtonsDown = new HashSet<int>();
        static readonly HashSet<int> s_MouseButtonsUp = new HashSet<int>();
        static readonly List<Touch> s_Touches = new List<Touch>();

        public static bool GetKey(KeyCode key)
        {
            return s_Keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_KeysDown.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return s_KeysUp.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return s_MouseButtons.Contains(button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return s_MouseButtonsDown.Contains(button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return s_MouseButtonsUp.Contains(button);
        }

        // In pixels from the screen's bottom left corner.
        public static Vector3 mousePosition { get; private set; }

        public static int touchCount
        {
            get { return s_Touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return s_Touches[index];
        }

        // A new frame: last frame's presses and releases are over, ended touches are gone and the
        // others stand still until they move.
        internal static void NextFrame()
        {
            s_KeysDown.Clear();
            s_KeysUp.Clear();
            s_MouseButtonsDown.Clear();
            s_MouseButtonsUp.Clear();
            s_Touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < s_Touches.Count; ++i)
            {
                Touch touch = s_Touches[i];
                touch.phase = TouchPhase.Stationary;
                touch.m_FrameStart = touch.position;
                touch.deltaPosition = Vector2.zero;
                s_Touches[i] = touch;
            }
        }

        internal static void SetKey(KeyCode key, bool down)
        {
            if (down && s_Keys.Add(key))
                s_KeysDown.Add(key);
            else if (!down && s_Keys.Remove(key))
                s_KeysUp.Add(key);
        }

        internal static void SetMouseButton(int button, bool down)
        {
            if (down && s_MouseButtons.Add(button))
                s_MouseButtonsDown.Add(button);
            else if (!down && s_MouseButtons.Remove(button))
                s_MouseButtonsUp.Add(button);
        }

        internal static void SetMousePosition(Vector2 position)
        {
            mousePosition = position;
        }

        // A finger's event of this frame: Began adds the touch; Moved, Ended and Canceled change it
        // (a touch that began this frame reports Began until it ends).
        internal static void SetTouch(int fingerId, TouchPhase phase, Vector2 position)
        {
            if (phase == TouchPhase.Began)
            {
                s_Touches.Add(new Touch { fingerId = fingerId, phase = phase, position = position, m_FrameStart = position, m_Changed = Time.time, tapCount = 1 });
                return;
            }
            int i = s_Touches.FindIndex(t => t.fingerId == fingerId);
            Touch touch = s_Touches[i];
            if (touch.phase != TouchPhase.Began || phase != TouchPhase.Moved)
                touch.phase = phase;
            touch.position = position;
            touch.deltaPosition = position - touch.m_FrameStart;
            touch.deltaTime = Time.time - touch.m_Changed;
            touch.m_Changed = Time.time;
            s_Touches[i] = touch;
        }
    }

    // The keys the scripts ask for, valued as the game's LuaEnum tables give them.
    public enum KeyCode
    {
        Escape = 27,
        K = 107,
        T = 116,
        Home = 278,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        RightAlt = 307,
        LeftAlt = 308,
    }
}
