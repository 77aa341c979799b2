// Stand-in for NGUI's UIBasicSprite: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// Base of the sprite-like widgets (UISprite, UITexture): how the image is laid out (simple,
/// sliced, tiled, filled) and, when filled, how much of it shows.
/// </summary>
public abstract class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
        Advanced
    }

    public enum FillDirection
    {
        Horizontal,
        Vertical,
        Radial90,
        Radial180,
        Radial360
    }

    public enum AdvancedType
    {
        Invisible,
        Sliced,
        Tiled
    }

    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both
    }

    [SerializeField]
    protected Type mType = Type.Simple;
    [SerializeField]
    protected FillDirection mFillDirection = FillDirection.Radial360;
    [SerializeField]
    protected float mFillAmount = 1f;
    [SerializeField]
    protected bool mInvert = false;
    [SerializeField]
    protected Flip mFlip = Flip.Nothing;

    public virtual Type type
    {
        get { return mType; }
        set
        {
            if (mType == value)
                return;
            mType = value;
            MarkAsChanged();
        }
    }

    public FillDirection fillDirection
    {
        get { return mFillDirection; }
        set
        {
            if (mFillDirection == value)
                return;
            mFillDirection = value;
            MarkAsChanged();
        }
    }

    /// <summary>The share of a filled sprite that shows, 0 to 1.</summary>
    public float fillAmount
    {
        get { return mFillAmount; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mFillAmount == v)
                return;
            mFillAmount = v;
            MarkAsChanged();
        }
    }

    /// <summary>Fills from the other end.</summary>
    public bool invert
    {
        get { return mInvert; }
        set
        {
            if (mInvert == value)
                return;
            mInvert = value;
            MarkAsChanged();
        }
    }

    public Flip flip
    {
        get { return mFlip; }
        set
        {
            if (mFlip == value)
                return;
            mFlip = value;
            MarkAsChanged();
        }
    }

    /// <summary>The sliced border (left, bottom, right, top) in pixels; none by default.</summary>
    public virtual Vector4 border
    {
        get { return Vector4.zero; }
        set { }
    }
}
