// Stand-in for NGUI's UISprite: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// A widget that shows one sprite of an atlas, by name. The name is kept as set even when the
/// atlas does not list it (the art is not here).
/// </summary>
public class UISprite : UIBasicSprite
{
    [SerializeField]
    protected UIAtlas mAtlas;
    [SerializeField]
    protected string mSpriteName = "";

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set
        {
            if (mAtlas == value)
                return;
            mAtlas = value;
            MarkAsChanged();
        }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set
        {
            string v = value ?? "";
            if (mSpriteName == v)
                return;
            mSpriteName = v;
            MarkAsChanged();
        }
    }

    /// <summary>The atlas lists a sprite of this name.</summary>
    public bool isValid { get { return GetAtlasSprite() != null; } }

    /// <summary>The atlas's entry for spriteName, or null.</summary>
    public UISpriteData GetAtlasSprite()
    {
        return mAtlas == null ? null : mAtlas.GetSprite(mSpriteName);
    }

    public override Material material
    {
        get { return mAtlas == null ? null : mAtlas.spriteMaterial; }
        set { }
    }

    public override Texture mainTexture
    {
        get { return mAtlas == null ? null : mAtlas.texture; }
        set { }
    }

    public override Vector4 border
    {
        get
        {
            UISpriteData sp = GetAtlasSprite();
            return sp == null ? Vector4.zero : new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
        }
        set { }
    }

    /// <summary>Takes the sprite's size from the atlas when the atlas lists it.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        UISpriteData sp = GetAtlasSprite();
        if (sp != null && (mType == Type.Simple || mType == Type.Filled))
            SetDimensions(sp.width + sp.paddingLeft + sp.paddingRight, sp.height + sp.paddingTop + sp.paddingBottom);
    }
}
