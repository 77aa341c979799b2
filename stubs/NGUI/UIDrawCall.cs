// Stand-in for NGUI's UIDrawCall: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// One batch of widgets drawn with one material. The stand-in draws nothing; a draw call only
/// holds its render queue and its clipping kind.
/// </summary>
public class UIDrawCall : MonoBehaviour
{
    /// <summary>How a panel clips its widgets.</summary>
    public enum Clipping
    {
        None,
        AlphaClip,
        SoftClip,
        ConstrainButDontClip
    }

    [SerializeField]
    protected int mRenderQueue = 3000;
    [SerializeField]
    protected int mSortingOrder = 0;
    [SerializeField]
    protected Material mMaterial;
    [SerializeField]
    protected Texture mTexture;

    /// <summary>The panel this batch belongs to.</summary>
    public UIPanel panel;

    public int depthStart;
    public int depthEnd;

    public int renderQueue
    {
        get { return mRenderQueue; }
        set { mRenderQueue = value; }
    }

    public int sortingOrder
    {
        get { return mSortingOrder; }
        set { mSortingOrder = value; }
    }

    public Material baseMaterial
    {
        get { return mMaterial; }
        set { mMaterial = value; }
    }

    public Material dynamicMaterial { get { return mMaterial; } }

    public Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }
}
