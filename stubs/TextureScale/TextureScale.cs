// Stand-in for the TextureScale helper script: plain C# replacement, not that script's code.
using UnityEngine;

/// <summary>Resizes a texture in place, resampling its pixels.</summary>
public static class TextureScale
{
    /// <summary>
    /// Resizes the texture to newWidth x newHeight; each new pixel is the bilinear blend of the
    /// four old pixels around the point it covers, so the picture is kept, only scaled.
    /// </summary>
    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        if (newWidth <= 0 || newHeight <= 0)
        {
            Debug.LogError("TextureScale.Bilinear: the size must be positive");
            return;
        }
        int width = tex.width, height = tex.height;
        Color[] source = tex.GetPixels();
        Color[] result = new Color[newWidth * newHeight];
        if (width > 0 && height > 0)
        {
            float scaleX = (float)width / newWidth;
            float scaleY = (float)height / newHeight;
            for (int y = 0; y < newHeight; y++)
            {
                // The centre of the new pixel, in old pixel coordinates.
                float sy = Mathf.Clamp((y + 0.5f) * scaleY - 0.5f, 0f, height - 1);
                int y0 = (int)sy;
                int y1 = Mathf.Min(y0 + 1, height - 1);
                float fy = sy - y0;
                for (int x = 0; x < newWidth; x++)
                {
                    float sx = Mathf.Clamp((x + 0.5f) * scaleX - 0.5f, 0f, width - 1);
                    int x0 = (int)sx;
                    int x1 = Mathf.Min(x0 + 1, width - 1);
                    float fx = sx - x0;
                    Color bottom = Color.Lerp(source[y0 * width + x0], source[y0 * width + x1], fx);
                    Color top = Color.Lerp(source[y1 * width + x0], source[y1 * width + x1], fx);
                    result[y * newWidth + x] = Color.Lerp(bottom, top, fy);
                }
            }
        }
        tex.Resize(newWidth, newHeight);
        tex.SetPixels(result);
        tex.Apply();
    }
}
