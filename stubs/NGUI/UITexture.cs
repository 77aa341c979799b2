// Stand-in for NGUI's UITexture: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// A widget that shows a whole texture (or the uvRect part of it), e.g. a render texture.
/// </summary>
public class UITexture : UIBasicSprite
{
    [SerializeField]
    protected Texture mTexture;
    [SerializeField]
    protected Material mMat;
    [SerializeField]
    protected Shader mShader;
    [SerializeField]
    protected Rect mRect = new Rect(0f, 0f, 1f, 1f);

    public override Texture mainTexture
    {
        get
        {
            if (mTexture != null)
                return mTexture;
            return mMat == null ? null : mMat.mainTexture;
        }
        set
        {
            if (mTexture == value)
                return;
            mTexture = value;
            MarkAsChanged();
        }
    }

    public override Material material
    {
        get { return mMat; }
        set
        {
            if (mMat == value)
                return;
            mMat = value;
            MarkAsChanged();
        }
    }

    public Shader shader
    {
        get { return mMat != null ? mMat.shader : mShader; }
        set { mShader = value; }
    }

    /// <summary>The part of the texture shown, in 0..1 texture coordinates.</summary>
    public Rect uvRect
    {
        get { return mRect; }
        set
        {
            if (mRect == value)
                return;
            mRect = value;
            MarkAsChanged();
        }
    }

    /// <summary>Takes the texture's size when there is one.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        Texture tex = mainTexture;
        if (tex != null && tex.width > 0 && tex.height > 0)
            SetDimensions(Mathf.RoundToInt(tex.width * mRect.width), Mathf.RoundToInt(tex.height * mRect.height));
    }
}
