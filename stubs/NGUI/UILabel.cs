// Stand-in for NGUI's UILabel: plain C# replacement, not NGUI's code.
using System.Text;
using UnityEngine;

/// <summary>
/// A text widget. The text keeps NGUI's colour and style tags ([ff0000], [-], [b]...);
/// processedText is the text without them. Nothing is measured or drawn.
/// </summary>
public class UILabel : UIWidget
{
    /// <summary>A drawn effect around the glyphs.</summary>
    public enum Effect
    {
        None,
        Shadow,
        Outline
    }

    /// <summary>What happens when the text does not fit the widget.</summary>
    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight
    }

    /// <summary>Horizontal alignment of the lines.</summary>
    public enum Alignment
    {
        Automatic,
        Left,
        Center,
        Right,
        Justified
    }

    [SerializeField]
    protected string mText = "";
    [SerializeField]
    protected int mFontSize = 16;
    [SerializeField]
    protected bool mEncoding = true;
    [SerializeField]
    protected int mMaxLineCount = 0;
    [SerializeField]
    protected Effect mEffectStyle = Effect.None;
    [SerializeField]
    protected Color mEffectColor = Color.black;
    [SerializeField]
    protected Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField]
    protected Alignment mAlignment = Alignment.Automatic;
    [SerializeField]
    protected int mSpacingX = 0;
    [SerializeField]
    protected int mSpacingY = 0;

    /// <summary>The text as set, tags included; never null.</summary>
    public string text
    {
        get { return mText; }
        set
        {
            string v = value ?? "";
            if (mText == v)
                return;
            mText = v;
            MarkAsChanged();
        }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set
        {
            if (mFontSize == value)
                return;
            mFontSize = Mathf.Max(0, value);
            MarkAsChanged();
        }
    }

    /// <summary>Whether the colour and style tags are read as tags.</summary>
    public bool supportEncoding
    {
        get { return mEncoding; }
        set { mEncoding = value; }
    }

    /// <summary>Most lines shown; 0 is no limit.</summary>
    public int maxLineCount
    {
        get { return mMaxLineCount; }
        set { mMaxLineCount = Mathf.Max(0, value); }
    }

    public bool multiLine
    {
        get { return mMaxLineCount != 1; }
        set { mMaxLineCount = value ? 0 : 1; }
    }

    public Effect effectStyle
    {
        get { return mEffectStyle; }
        set { mEffectStyle = value; }
    }

    public Color effectColor
    {
        get { return mEffectColor; }
        set { mEffectColor = value; }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set { mOverflow = value; }
    }

    public Alignment alignment
    {
        get { return mAlignment; }
        set { mAlignment = value; }
    }

    public int spacingX
    {
        get { return mSpacingX; }
        set { mSpacingX = value; }
    }

    public int spacingY
    {
        get { return mSpacingY; }
        set { mSpacingY = value; }
    }

    /// <summary>Old name of width.</summary>
    public int lineWidth
    {
        get { return width; }
        set { width = value; }
    }

    /// <summary>Old name of height.</summary>
    public int lineHeight
    {
        get { return height; }
        set { height = value; }
    }

    /// <summary>The text without its tags (when supportEncoding is on).</summary>
    public string processedText
    {
        get { return mEncoding ? StripSymbols(mText) : mText; }
    }

    /// <summary>
    /// Removes NGUI's tags: [rrggbb], [rrggbbaa], [-], [b], [/b], [i], [u], [s], [sub], [sup],
    /// [url=...], [/url], [c], [/c] (and their closing forms).
    /// </summary>
    public static string StripSymbols(string text)
    {
        if (string.IsNullOrEmpty(text) || text.IndexOf('[') < 0)
            return text ?? "";
        StringBuilder sb = new StringBuilder(text.Length);
        int i = 0;
        while (i < text.Length)
        {
            if (text[i] == '[')
            {
                int close = text.IndexOf(']', i + 1);
                if (close > i && IsTag(text.Substring(i + 1, close - i - 1)))
                {
                    i = close + 1;
                    continue;
                }
            }
            sb.Append(text[i]);
            i++;
        }
        return sb.ToString();
    }

    static bool IsTag(string body)
    {
        switch (body)
        {
            case "-":
            case "b":
            case "/b":
            case "i":
            case "/i":
            case "u":
            case "/u":
            case "s":
            case "/s":
            case "c":
            case "/c":
            case "sub":
            case "/sub":
            case "sup":
            case "/sup":
            case "/url":
                return true;
        }
        if (body.StartsWith("url="))
            return true;
        if (body.Length != 6 && body.Length != 8)
            return false;
        foreach (char c in body)
            if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F')))
                return false;
        return true;
    }

    /// <summary>The label keeps its stored size; only the position is rounded.</summary>
    public override void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), pos.z);
    }
}
