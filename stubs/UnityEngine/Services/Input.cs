// Stand-in for UnityEngine.Input, KeyCode, Touch, TouchPhase and DeviceOrientation: plain C# replacement, not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Input of a headless host: no device is read. The host presses keys with SimulateKey; a
    /// simulated key is down, pressed and released during the next frame only. Mouse buttons
    /// are the keys Mouse0..Mouse6. There are never touches, axes or an accelerometer.
    /// </summary>
    public static class Input
    {
        static readonly Dictionary<KeyCode, int> sSimulated = new Dictionary<KeyCode, int>();
        static readonly Touch[] sNoTouches = new Touch[0];

        /// <summary>
        /// Presses and releases the key in the next frame: called when Time.frameCount is N,
        /// GetKey, GetKeyDown and GetKeyUp return true for it while frameCount is N + 1.
        /// </summary>
        public static void SimulateKey(KeyCode key)
        {
            lock (sSimulated)
                sSimulated[key] = Time.frameCount + 1;
        }

        static bool Simulated(KeyCode key)
        {
            lock (sSimulated)
            {
                int frame;
                if (!sSimulated.TryGetValue(key, out frame))
                    return false;
                if (frame < Time.frameCount)
                {
                    sSimulated.Remove(key);
                    return false;
                }
                return frame == Time.frameCount;
            }
        }

        static bool AnySimulated()
        {
            lock (sSimulated)
                foreach (KeyValuePair<KeyCode, int> pair in sSimulated)
                    if (pair.Value == Time.frameCount)
                        return true;
            return false;
        }

        public static bool GetKey(KeyCode key) { return Simulated(key); }

        /// <summary>
        /// Unlike Unity, where GetKeyDown is true only in the frame a key goes down and GetKeyUp
        /// only in the frame it comes up, all three calls give the same answer here, so a simulated
        /// key reads as pressed, held and released in that one frame.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return Simulated(key); }

        public static bool GetKeyUp(KeyCode key) { return Simulated(key); }

        public static bool GetKey(string name) { return Simulated(KeyFromName(name)); }

        public static bool GetKeyDown(string name) { return Simulated(KeyFromName(name)); }

        public static bool GetKeyUp(string name) { return Simulated(KeyFromName(name)); }

        public static bool GetMouseButton(int button) { return Simulated(MouseKey(button)); }

        public static bool GetMouseButtonDown(int button) { return Simulated(MouseKey(button)); }

        public static bool GetMouseButtonUp(int button) { return Simulated(MouseKey(button)); }

        static KeyCode MouseKey(int button)
        {
            if (button < 0 || button > 6)
                throw new ArgumentException("Invalid mouse button index " + button);
            return KeyCode.Mouse0 + button;
        }

        /// <summary>The KeyCode of one of Unity's key names ("a", "1", "escape", "left shift", "f1", "[0]"...).</summary>
        static KeyCode KeyFromName(string name)
        {
            string n = (name ?? "").Trim().ToLowerInvariant();
            if (n.Length == 1)
            {
                char c = n[0];
                if (c >= 'a' && c <= 'z')
                    return (KeyCode)c;
                if (c >= '0' && c <= '9')
                    return (KeyCode)c;
                if (c >= ' ' && c <= '`' && Enum.IsDefined(typeof(KeyCode), (int)c))
                    return (KeyCode)c;
            }
            if (n.Length == 3 && n[0] == '[' && n[2] == ']' && n[1] >= '0' && n[1] <= '9')
                return KeyCode.Keypad0 + (n[1] - '0');
            if (n.Length >= 2 && n[0] == 'f')
            {
                int f;
                if (int.TryParse(n.Substring(1), out f) && f >= 1 && f <= 15)
                    return KeyCode.F1 + (f - 1);
            }
            if (n.StartsWith("mouse "))
            {
                int b;
                if (int.TryParse(n.Substring(6), out b) && b >= 0 && b <= 6)
                    return KeyCode.Mouse0 + b;
            }
            switch (n)
            {
                case "backspace": return KeyCode.Backspace;
                case "tab": return KeyCode.Tab;
                case "clear": return KeyCode.Clear;
                case "return": return KeyCode.Return;
                case "enter": return KeyCode.KeypadEnter;
                case "pause": return KeyCode.Pause;
                case "escape": return KeyCode.Escape;
                case "space": return KeyCode.Space;
                case "delete": return KeyCode.Delete;
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "right": return KeyCode.RightArrow;
                case "left": return KeyCode.LeftArrow;
                case "insert": return KeyCode.Insert;
                case "home": return KeyCode.Home;
                case "end": return KeyCode.End;
                case "page up": return KeyCode.PageUp;
                case "page down": return KeyCode.PageDown;
                case "numlock": return KeyCode.Numlock;
                case "caps lock": return KeyCode.CapsLock;
                case "scroll lock": return KeyCode.ScrollLock;
                case "right shift": return KeyCode.RightShift;
                case "left shift": return KeyCode.LeftShift;
                case "right ctrl": return KeyCode.RightControl;
                case "left ctrl": return KeyCode.LeftControl;
                case "right alt": return KeyCode.RightAlt;
                case "left alt": return KeyCode.LeftAlt;
                case "right cmd": return KeyCode.RightCommand;
                case "left cmd": return KeyCode.LeftCommand;
                case "alt gr": return KeyCode.AltGr;
                case "help": return KeyCode.Help;
                case "print screen": return KeyCode.Print;
                case "sys req": return KeyCode.SysReq;
                case "break": return KeyCode.Break;
                case "menu": return KeyCode.Menu;
                case "[.]": return KeyCode.KeypadPeriod;
                case "[/]": return KeyCode.KeypadDivide;
                case "[*]": return KeyCode.KeypadMultiply;
                case "[-]": return KeyCode.KeypadMinus;
                case "[+]": return KeyCode.KeypadPlus;
                case "equals": return KeyCode.KeypadEquals;
            }
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }

        /// <summary>True while a simulated key or mouse button is down this frame.</summary>
        public static bool anyKey { get { return AnySimulated(); } }

        /// <summary>
        /// Same as anyKey here, whereas Unity's anyKeyDown is true only in the first frame a key or
        /// button is pressed; the two agree only because a simulated key lasts one frame.
        /// </summary>
        public static bool anyKeyDown { get { return AnySimulated(); } }

        /// <summary>Always the bottom-left corner: the host has no pointer.</summary>
        public static Vector3 mousePosition { get { return Vector3.zero; } }

        public static Vector2 mouseScrollDelta { get { return Vector2.zero; } }

        /// <summary>
        /// Always false here, whereas Unity reports whether a mouse device is detected.
        /// </summary>
        public static bool mousePresent { get { return false; } }

        public static int touchCount { get { return 0; } }

        public static Touch[] touches { get { return sNoTouches; } }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds: no touch " + index);
        }

        /// <summary>
        /// Setting this changes nothing in this stub, since no touch is ever reported.
        /// </summary>
        public static bool multiTouchEnabled { get; set; } = true;

        public static bool touchSupported { get { return false; } }

        public static bool simulateMouseWithTouches { get; set; } = true;

        /// <summary>No accelerometer: zero.</summary>
        public static Vector3 acceleration { get { return Vector3.zero; } }

        public static int accelerationEventCount { get { return 0; } }

        public static DeviceOrientation deviceOrientation { get { return DeviceOrientation.Unknown; } }

        /// <summary>
        /// Always empty, whereas Unity gives the characters typed this frame; keys pressed with
        /// SimulateKey add nothing here.
        /// </summary>
        public static string inputString { get { return ""; } }

        /// <summary>
        /// Any name gives 0 here, even one not set up in the input settings, for which Unity throws
        /// an ArgumentException.
        /// </summary>
        public static float GetAxis(string axisName) { return 0f; }

        public static float GetAxisRaw(string axisName) { return 0f; }

        /// <summary>
        /// Always false, also for a button name that is not set up, where Unity throws an
        /// ArgumentException.
        /// </summary>
        public static bool GetButton(string buttonName) { return false; }

        public static bool GetButtonDown(string buttonName) { return false; }

        public static bool GetButtonUp(string buttonName) { return false; }

        public static void ResetInputAxes()
        {
            lock (sSimulated)
                sSimulated.Clear();
        }
    }

    /// <summary>One finger on the screen.</summary>
    public struct Touch
    {
        public int fingerId { get; set; }

        public Vector2 position { get; set; }

        public Vector2 rawPosition { get; set; }

        public Vector2 deltaPosition { get; set; }

        public float deltaTime { get; set; }

        public int tapCount { get; set; }

        public TouchPhase phase { get; set; }
    }

    /// <summary>The stage of a touch.</summary>
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    /// <summary>How the device is held.</summary>
    public enum DeviceOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        FaceUp = 5,
        FaceDown = 6
    }

    /// <summary>Keys, mouse buttons and joystick buttons, with Unity's values.</summary>
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Clear = 12,
        Return = 13,
        Pause = 19,
        Escape = 27,
        Space = 32,
        Exclaim = 33,
        DoubleQuote = 34,
        Hash = 35,
        Dollar = 36,
        Ampersand = 38,
        Quote = 39,
        LeftParen = 40,
        RightParen = 41,
        Asterisk = 42,
        Plus = 43,
        Comma = 44,
        Minus = 45,
        Period = 46,
        Slash = 47,
        Alpha0 = 48,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        Alpha4 = 52,
        Alpha5 = 53,
        Alpha6 = 54,
        Alpha7 = 55,
        Alpha8 = 56,
        Alpha9 = 57,
        Colon = 58,
        Semicolon = 59,
        Less = 60,
        Equals = 61,
        Greater = 62,
        Question = 63,
        At = 64,
        LeftBracket = 91,
        Backslash = 92,
        RightBracket = 93,
        Caret = 94,
        Underscore = 95,
        BackQuote = 96,
        A = 97,
        B = 98,
        C = 99,
        D = 100,
        E = 101,
        F = 102,
        G = 103,
        H = 104,
        I = 105,
        J = 106,
        K = 107,
        L = 108,
        M = 109,
        N = 110,
        O = 111,
        P = 112,
        Q = 113,
        R = 114,
        S = 115,
        T = 116,
        U = 117,
        V = 118,
        W = 119,
        X = 120,
        Y = 121,
        Z = 122,
        Delete = 127,
        Keypad0 = 256,
        Keypad1 = 257,
        Keypad2 = 258,
        Keypad3 = 259,
        Keypad4 = 260,
        Keypad5 = 261,
        Keypad6 = 262,
        Keypad7 = 263,
        Keypad8 = 264,
        Keypad9 = 265,
        KeypadPeriod = 266,
        KeypadDivide = 267,
        KeypadMultiply = 268,
        KeypadMinus = 269,
        KeypadPlus = 270,
        KeypadEnter = 271,
        KeypadEquals = 272,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Insert = 277,
        Home = 278,
        End = 279,
        PageUp = 280,
        PageDown = 281,
        F1 = 282,
        F2 = 283,
        F3 = 284,
        F4 = 285,
        F5 = 286,
        F6 = 287,
        F7 = 288,
        F8 = 289,
        F9 = 290,
        F10 = 291,
        F11 = 292,
        F12 = 293,
        F13 = 294,
        F14 = 295,
        F15 = 296,
        Numlock = 300,
        CapsLock = 301,
        ScrollLock = 302,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        RightAlt = 307,
        LeftAlt = 308,
        RightCommand = 309,
        RightApple = 309,
        LeftCommand = 310,
        LeftApple = 310,
        LeftWindows = 311,
        RightWindows = 312,
        AltGr = 313,
        Help = 315,
        Print = 316,
        SysReq = 317,
        Break = 318,
        Menu = 319,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325,
        Mouse3 = 326,
        Mouse4 = 327,
        Mouse5 = 328,
        Mouse6 = 329,
        JoystickButton0 = 330,
        JoystickButton1 = 331,
        JoystickButton2 = 332,
        JoystickButton3 = 333,
        JoystickButton4 = 334,
        JoystickButton5 = 335,
        JoystickButton6 = 336,
        JoystickButton7 = 337,
        JoystickButton8 = 338,
        JoystickButton9 = 339,
        JoystickButton10 = 340,
        JoystickButton11 = 341,
        JoystickButton12 = 342,
        JoystickButton13 = 343,
        JoystickButton14 = 344,
        JoystickButton15 = 345,
        JoystickButton16 = 346,
        JoystickButton17 = 347,
        JoystickButton18 = 348,
        JoystickButton19 = 349
    }
}
