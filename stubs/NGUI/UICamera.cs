// Stand-in for NGUI's UICamera: plain C# replacement, not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// NGUI's input dispatcher. A headless host has no pointer to read, so the stand-in does not
/// raycast; the host (or a test) names the object and the static helpers (Tap, Press, Drag,
/// Hover, Key) send it NGUI's messages with Notify, keeping currentTouch, selectedObject,
/// hoveredObject and isDragging as NGUI's camera would while they run.
/// </summary>
public class UICamera : MonoBehaviour
{
    /// <summary>When a release counts as a click.</summary>
    public enum ClickNotification
    {
        None,
        Always,
        BasedOnDelta
    }

    /// <summary>One pointer (the mouse or a finger) and what it is over, pressing and dragging.</summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public Camera pressedCam;
        public GameObject last;
        public GameObject current;
        public GameObject pressed;
        public GameObject dragged;
        public float clickTime = 0f;
        public ClickNotification clickNotification = ClickNotification.Always;
        public bool touchBegan = true;
        public bool pressStarted = false;
        public bool dragStarted = false;
    }

    /// <summary>The enabled UI cameras.</summary>
    public static readonly List<UICamera> list = new List<UICamera>();

    /// <summary>The pointer whose event is being sent, during the send; null otherwise.</summary>
    public static MouseOrTouch currentTouch;

    /// <summary>-1 for the left mouse button (what the helpers use), 0.. for fingers.</summary>
    public static int currentTouchID = -1;

    /// <summary>The UI camera sending the current event (the first enabled one).</summary>
    public static UICamera current;

    public static Camera currentCamera;

    /// <summary>The last raycast hit; the stand-in does not raycast, so a default hit.</summary>
    public static RaycastHit lastHit;

    /// <summary>Where the last touch was on the screen (the screen centre unless set).</summary>
    public static Vector2 lastTouchPosition = Vector2.zero;

    /// <summary>Also gets every event sent to any object.</summary>
    public static GameObject genericEventHandler;

    /// <summary>Gets the events that hit no object.</summary>
    public static GameObject fallThrough;

    /// <summary>A drag is being sent.</summary>
    public static bool isDragging = false;

    /// <summary>Whether a text field has the keyboard; never in the stand-in.</summary>
    public static bool inputHasFocus = false;

    static GameObject sHovered;
    static GameObject sSelected;

    public LayerMask eventReceiverMask = -1;
    public bool useMouse = true;
    public bool useTouch = true;
    public bool useKeyboard = true;
    public bool useController = true;
    public bool stickyTooltip = true;
    public float tooltipDelay = 1f;
    public float mouseDragThreshold = 4f;
    public float mouseClickThreshold = 10f;
    public float touchDragThreshold = 40f;
    public float touchClickThreshold = 40f;
    public float rangeDistance = -1f;

    /// <summary>The object the pointer is over; setting it sends OnHover false to the old one and true to the new one.</summary>
    public static GameObject hoveredObject
    {
        get { return sHovered; }
        set { Move(ref sHovered, value, "OnHover"); }
    }

    /// <summary>The object that has the selection; setting it sends OnSelect false to the old one and true to the new one.</summary>
    public static GameObject selectedObject
    {
        get { return sSelected; }
        set { Move(ref sSelected, value, "OnSelect"); }
    }

    /// <summary>Moves a pointer state to another object: the old one hears false, the new one true.</summary>
    static void Move(ref GameObject current, GameObject value, string message)
    {
        if (current == value)
            return;
        GameObject old = current;
        current = value;
        if (old != null)
            Notify(old, message, false);
        if (value != null)
            Notify(value, message, true);
    }

    /// <summary>The camera on this object.</summary>
    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    /// <summary>The first enabled UI camera, or null.</summary>
    public static UICamera mainCamera { get { return list.Count > 0 ? list[0] : null; } }

    /// <summary>
    /// Sends the message (with the argument, if any) to the object's components, and to
    /// genericEventHandler; nothing happens for a missing or inactive object.
    /// </summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy)
            return;
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        if (genericEventHandler != null && genericEventHandler != go)
            genericEventHandler.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>A click on the object: OnPress(true), OnPress(false), then OnClick, under one touch.</summary>
    public static void Tap(GameObject go)
    {
        if (go == null || !go.activeInHierarchy)
            return;
        MouseOrTouch touch = BeginTouch(go);
        try
        {
            touch.pressStarted = true;
            touch.pressed = go;
            Notify(go, "OnPress", true);
            selectedObject = go;
            touch.pressed = null;
            Notify(go, "OnPress", false);
            if (go != null && go.activeInHierarchy)
            {
                touch.clickTime = Time.realtimeSinceStartup;
                Notify(go, "OnClick", null);
            }
        }
        finally
        {
            EndTouch(touch);
        }
    }

    /// <summary>Presses (true) or releases (false) the object, without a click.</summary>
    public static void Press(GameObject go, bool pressed)
    {
        if (go == null)
            return;
        MouseOrTouch touch = BeginTouch(go);
        try
        {
            touch.pressStarted = pressed;
            touch.pressed = pressed ? go : null;
            Notify(go, "OnPress", pressed);
            if (pressed)
                selectedObject = go;
        }
        finally
        {
            EndTouch(touch);
        }
    }

    /// <summary>A drag over the object: OnPress(true), OnDrag(delta), OnPress(false).</summary>
    public static void Drag(GameObject go, Vector2 delta)
    {
        if (go == null || !go.activeInHierarchy)
            return;
        MouseOrTouch touch = BeginTouch(go);
        try
        {
            touch.pressStarted = true;
            touch.pressed = go;
            Notify(go, "OnPress", true);
            selectedObject = go;
            touch.dragged = go;
            touch.dragStarted = true;
            touch.delta = delta;
            touch.totalDelta = delta;
            touch.pos = touch.lastPos + delta;
            touch.clickNotification = ClickNotification.None;
            isDragging = true;
            Notify(go, "OnDrag", delta);
            isDragging = false;
            touch.pressed = null;
            Notify(go, "OnPress", false);
        }
        finally
        {
            isDragging = false;
            EndTouch(touch);
        }
    }

    /// <summary>Moves the pointer onto (true) or off (false) the object.</summary>
    public static void Hover(GameObject go, bool isOver)
    {
        if (isOver)
            hoveredObject = go;
        else if (hoveredObject == go)
            hoveredObject = null;
    }

    /// <summary>Sends a key to the selected object (OnKey).</summary>
    public static void Key(KeyCode key)
    {
        if (selectedObject != null)
            Notify(selectedObject, "OnKey", key);
    }

    static MouseOrTouch BeginTouch(GameObject go)
    {
        MouseOrTouch touch = new MouseOrTouch();
        touch.pos = lastTouchPosition;
        touch.lastPos = lastTouchPosition;
        touch.current = go;
        touch.last = go;
        touch.touchBegan = true;
        currentTouch = touch;
        currentTouchID = -1;
        if (current == null)
            current = mainCamera;
        currentCamera = current != null ? current.cachedCamera : null;
        touch.pressedCam = currentCamera;
        return touch;
    }

    static void EndTouch(MouseOrTouch touch)
    {
        lastTouchPosition = touch.pos;
        if (currentTouch == touch)
            currentTouch = null;
    }

    protected virtual void Awake()
    {
        if (current == null)
            current = this;
    }

    protected virtual void OnEnable()
    {
        if (!list.Contains(this))
            list.Add(this);
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
        if (current == this)
            current = list.Count > 0 ? list[0] : null;
    }
}
