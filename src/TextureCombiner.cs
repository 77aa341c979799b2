/*
 * Packs the main textures of every material on gameObjects into one atlas of at most textureSize
 * pixels and points each material at its packed rectangle. Start collects the textures, packs
 * them, and then lets CheckSize repack once if any texture was squeezed into a rectangle smaller
 * than its own pixel size. All three methods walk the objects and their materials in the same
 * order, so index j in textures and rects refers to the same material.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Devs;

public class TextureCombiner : MonoBehaviour {

	public GameObject[] gameObjects;

	private Texture2D combined2Texture;
	/// <summary>
	/// Upper bound on the atlas side that PackTextures may use.
	/// </summary>
	private int textureSize = 1024;

	void Start() {
		Texture2D[] textures = GetTextures(gameObjects);
		Rect[] rects = PackAndSetTextures(gameObjects, textures);
		CheckSize(combined2Texture, gameObjects, rects, textures);
	}

	Texture2D[] GetTextures(GameObject[] gos)
	{
		List<Texture2D> tex2ds = new List<Texture2D>();
		foreach(GameObject go in gos)
		{
			Material[] mas=go.transform.renderer.materials;
			foreach(Material material in mas){
				// Adds one entry per material and keeps duplicates. A main texture that is not a
				// Texture2D becomes null here.
				tex2ds.Add(material.mainTexture as Texture2D);
			}
		}
		return tex2ds.ToArray();
	}

	Rect[] PackAndSetTextures(GameObject[] gos, Texture2D[] textures)
	{
		if (combined2Texture != null)
			Destroy(combined2Texture);
		combined2Texture = new Texture2D(textureSize, textureSize);
		// PackTextures returns one rectangle per input, in the same order and in 0..1 atlas units,
		// with no padding. If the inputs do not fit within textureSize, it scales them down, and
		// CheckSize detects that.
		Rect[] rects = combined2Texture.PackTextures(textures, 0, textureSize);

		int i = 0;
		foreach(GameObject go in gos)
		{
			Material[] mas=go.transform.renderer.materials;
			foreach(Material material in mas){
				Rect rect = rects[i];
				Vector2 size = new Vector2(rect.width, rect.height);
				Vector2 offset = new Vector2(rect.x, rect.y);
				
				// Every material samples the shared atlas through its own tiling and offset, e.g.
				// a rect at (0.5, 0) that is 0.5 wide and 0.5 tall gives scale (0.5,0.5) and
				// offset (0.5,0).
				material.mainTexture = combined2Texture;
				material.mainTextureScale = size;
				material.mainTextureOffset = offset;
				
				i++;
			}
		}
		return rects;
	}

	void CheckSize(Texture2D cbTexture, GameObject[] gos, Rect[] rects, Texture2D[] textures)
	{
		bool needResize = false;
		Texture2D[] cbTextures = new Texture2D[textures.Length];
		Hashtable textureMap=new Hashtable();
		for (int j = 0; j < rects.Length; ++j)
		{
			Rect rect = rects[j];
			Texture2D texture = textures[j];
			// Converts the rectangle back to pixels. A 512 px texture packed into a 0.25-wide rect
			// of a 1024 atlas gets 256 and counts as needing a resize.
			float newWidth = cbTexture.width * rect.width;
			float newHeight = cbTexture.height * rect.height;
			if (texture != null && (texture.width > newWidth || texture.height > newHeight))
			{
				float newTextureWidth = newWidth / texture.width;
				float newTextureHeight = newHeight / texture.height;
				float newTextureSize = newTextureWidth > newTextureHeight ? newTextureHeight : newTextureWidth;
				// A texture shared by several materials is resized once, and later entries reuse
				// it through textureMap.
				if(!textureMap.Contains(texture)){
					cbTextures[j] =texture; 
					TextureScale.Bilinear(cbTextures[j],(int)(newWidth),(int)(newHeight));//如果不是（2的n次方）x（2的m次方），在IOS以下设置mipmap出错。
					textureMap[texture]=(cbTextures[j]);
					Logger.D("!textureMap.Contains");
				}else{
					cbTextures[j]=textureMap[texture] as Texture2D;
				}
				needResize = true;
				
				Logger.D("newWith:"+newWidth);
				Logger.D("newHeight:"+newHeight);
				Logger.D("texture.width:"+texture.width);
				Logger.D("texture.height:"+texture.height);
				
			}else{
				cbTextures[j] =texture; 
			}
		}
		

		if (needResize)
		{
			Logger.D("needResize");
			// Repacks once with the resized textures and reassigns every material's scale and
			// offset. The result is not checked again.
			PackAndSetTextures(gos, cbTextures);
		}
	}
	
	Texture2D ScaleTexture(Texture2D originalTexture, float scaleFactor)
	{
		int iWidth = Mathf.CeilToInt(originalTexture.width * scaleFactor);
		int iHeight = Mathf.CeilToInt(originalTexture.height * scaleFactor);
		Texture2D bilinear = new Texture2D(iWidth, iHeight);
	
		float fScaleInverse = 1.0f / scaleFactor;
		int iTextureMaxWidth = originalTexture.width - 1;
		int iTextureMaxHeight = originalTexture.height - 1;
		bilinear.SetPixels(0, 0, bilinear.width, bilinear.height, originalTexture.GetPixels());
		return bilinear;
	}
}
