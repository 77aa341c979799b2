// Stand-in for NGUI's UIAtlas and UISpriteData: plain C# replacement, not NGUI's code.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A texture holding many sprites, and the list of their rectangles by name. Loaded from a
/// prefab like any other component; the art itself (material, texture) may be blank.
/// </summary>
public class UIAtlas : MonoBehaviour
{
    [SerializeField]
    protected Material material;
    [SerializeField]
    protected List<UISpriteData> mSprites = new List<UISpriteData>();
    [SerializeField]
    protected float mPixelSize = 1f;
    [SerializeField]
    protected UIAtlas mReplacement;

    public Material spriteMaterial
    {
        get { return mReplacement != null ? mReplacement.spriteMaterial : material; }
        set
        {
            if (mReplacement != null)
                mReplacement.spriteMaterial = value;
            else
                material = value;
        }
    }

    public Texture texture
    {
        get
        {
            Material m = spriteMaterial;
            return m == null ? null : m.mainTexture;
        }
    }

    /// <summary>The sprites' entries (the list itself).</summary>
    public List<UISpriteData> spriteList
    {
        get { return mReplacement != null ? mReplacement.spriteList : mSprites; }
        set
        {
            if (mReplacement != null)
                mReplacement.spriteList = value;
            else
                mSprites = value ?? new List<UISpriteData>();
        }
    }

    public float pixelSize
    {
        get { return mReplacement != null ? mReplacement.pixelSize : mPixelSize; }
        set { mPixelSize = Mathf.Clamp(value, 0.25f, 4f); }
    }

    /// <summary>Another atlas that answers for this one.</summary>
    public UIAtlas replacement
    {
        get { return mReplacement; }
        set
        {
            if (value == this)
                value = null;
            mReplacement = value;
        }
    }

    /// <summary>The entry of that name, or null.</summary>
    public UISpriteData GetSprite(string name)
    {
        if (mReplacement != null)
            return mReplacement.GetSprite(name);
        if (string.IsNullOrEmpty(name))
            return null;
        foreach (UISpriteData sp in mSprites)
            if (sp != null && sp.name == name)
                return sp;
        return null;
    }

    /// <summary>The sprites' names, in list order.</summary>
    public List<string> GetListOfSprites()
    {
        List<string> names = new List<string>();
        foreach (UISpriteData sp in spriteList)
            if (sp != null && !string.IsNullOrEmpty(sp.name))
                names.Add(sp.name);
        return names;
    }

    /// <summary>The names containing the text, ignoring case (an exact match alone if there is one).</summary>
    public List<string> GetListOfSprites(string match)
    {
        if (string.IsNullOrEmpty(match))
            return GetListOfSprites();
        List<string> names = new List<string>();
        foreach (string n in GetListOfSprites())
        {
            if (string.Equals(n, match, StringComparison.OrdinalIgnoreCase))
            {
                names.Clear();
                names.Add(n);
                return names;
            }
            if (n.IndexOf(match, StringComparison.OrdinalIgnoreCase) >= 0)
                names.Add(n);
        }
        return names;
    }

    /// <summary>Tells the sprites that use this atlas that it changed.</summary>
    public void MarkAsChanged()
    {
        foreach (UISprite sp in FindObjectsOfType<UISprite>())
            if (sp.atlas == this)
                sp.MarkAsChanged();
    }
}

/// <summary>One sprite's rectangle in its atlas, with its borders and paddings, in pixels.</summary>
[Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int x = 0;
    public int y = 0;
    public int width = 0;
    public int height = 0;
    public int borderLeft = 0;
    public int borderRight = 0;
    public int borderTop = 0;
    public int borderBottom = 0;
    public int paddingLeft = 0;
    public int paddingRight = 0;
    public int paddingTop = 0;
    public int paddingBottom = 0;

    public bool hasBorder { get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; } }

    public bool hasPadding { get { return (paddingLeft | paddingRight | paddingTop | paddingBottom) != 0; } }

    public void SetRect(int x, int y, int width, int height)
    {
        this.x = x;
        this.y = y;
        this.width = width;
        this.height = height;
    }

    public void SetPadding(int left, int bottom, int right, int top)
    {
        paddingLeft = left;
        paddingBottom = bottom;
        paddingRight = right;
        paddingTop = top;
    }

    public void SetBorder(int left, int bottom, int right, int top)
    {
        borderLeft = left;
        borderBottom = bottom;
        borderRight = right;
        borderTop = top;
    }

    public void CopyFrom(UISpriteData sd)
    {
        name = sd.name;
        SetRect(sd.x, sd.y, sd.width, sd.height);
        SetBorder(sd.borderLeft, sd.borderBottom, sd.borderRight, sd.borderTop);
        SetPadding(sd.paddingLeft, sd.paddingBottom, sd.paddingRight, sd.paddingTop);
    }
}
