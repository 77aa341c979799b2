// Stand-in for NGUI's UIImageButton: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// Swaps its target sprite's name by the pointer's state: normalSprite, hoverSprite,
/// pressedSprite, and disabledSprite while the object's collider is off. Changing a name
/// shows on the next state change (or enable), as in NGUI.
/// </summary>
public class UIImageButton : MonoBehaviour
{
    /// <summary>The sprite whose name changes; the first UISprite on or below this object when unset.</summary>
    public UISprite target;

    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;

    /// <summary>Resize the sprite to the new image.</summary>
    public bool pixelSnap = false;

    [System.NonSerialized]
    bool mIsHovered = false;

    /// <summary>The object's collider exists and is on; setting it switches the collider.</summary>
    public bool isEnabled
    {
        get
        {
            Collider col = GetComponent<Collider>();
            return col != null && col.enabled;
        }
        set
        {
            Collider col = GetComponent<Collider>();
            if (col == null || col.enabled == value)
                return;
            col.enabled = value;
            UpdateImage();
        }
    }

    void OnEnable()
    {
        if (target == null)
            target = GetComponentInChildren<UISprite>();
        UpdateImage();
    }

    /// <summary>Shows the sprite of the current state.</summary>
    public void UpdateImage()
    {
        if (target == null)
            return;
        if (isEnabled)
            SetSprite(mIsHovered ? hoverSprite : normalSprite);
        else
            SetSprite(disabledSprite);
    }

    void OnHover(bool isOver)
    {
        mIsHovered = isOver;
        if (isEnabled)
            SetSprite(isOver ? hoverSprite : normalSprite);
    }

    void OnPress(bool pressed)
    {
        if (pressed)
            SetSprite(pressedSprite);
        else
            UpdateImage();
    }

    void SetSprite(string sprite)
    {
        if (target == null || string.IsNullOrEmpty(sprite) || target.spriteName == sprite)
            return;
        target.spriteName = sprite;
        if (pixelSnap)
            target.MakePixelPerfect();
    }
}
