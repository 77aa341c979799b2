/*
 * Static helpers that copy a block of pixels from one texture into a region of another and upload
 * the change. TextureInfo holds a source path and a target block as a comma-separated record. Each
 * replaceTexture2D overload reduces its inputs to a Color array and passes it on to the array
 * overload, which does the writing.
 */
using UnityEngine;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Unity.Res;


public class Texture2DHelper
{
	/// <summary>
	/// Round-trips through ToString and FromString as path,x,y,blockWidth,blockHeight, e.g.
	/// "p,1,2,3,4" gives path p, position (1,2) and a 3 by 4 block.
	/// </summary>
	public class TextureInfo : IColumnParser{
		public string path;
		public int x,y;
		public int blockWidth,blockHeight;
		public override string ToString ()
		{
			return path+","+x.ToString()+","+y.ToString()+","+blockWidth.ToString()+","+blockHeight.ToString();
		}
		public void FromString(string str){
			string[] infoStrs=str.Split(',');
			// Strings that do not split into exactly five parts are ignored and leave the fields
			// unchanged. A path that contains a comma therefore never parses.
			if(infoStrs.Length==5){
				path=infoStrs[0];
				x=int.Parse(infoStrs[1]);
				y=int.Parse(infoStrs[2]);
				blockWidth=int.Parse(infoStrs[3]);
				blockHeight=int.Parse(infoStrs[4]);
			}
		}
	}
	/// <summary>
	/// Loads the source from Resources through ResManager and pastes all of it with its lower-left
	/// corner at the offset.
	/// </summary>
	public static void replaceTexture2D(Texture2D currentTexture2D,string replacePartPath,int xOffset,int yOffset){
		Texture2D replaceTexture = ResManager.Load<Texture2D>(replacePartPath);
		replaceTexture2D(currentTexture2D,replaceTexture,xOffset,yOffset);
	}
	/// <summary>
	/// Replaces the texutre to a inner part of a texture.
	/// </summary>
	/// <param name="dstTexture2D">Destination texture2 d.</param>
	/// <param name="srcTexture2D">Source texture2 d.</param>
	/// <param name="dstXOffset">X offset.</param>
	/// <param name="dstYOffset">Y offset.</param>
	public static void replaceTexture2D(Texture2D dstTexture2D,Texture2D srcTexture2D,int dstXOffset,int dstYOffset,int srcXOffset,int srcYOffset,int srcWidth,int srcHeight){
		// Reads only the srcWidth by srcHeight block at the source offset, so the pasted block
		// keeps that size.
		Color[] colors = srcTexture2D.GetPixels(srcXOffset,srcYOffset,srcWidth,srcHeight);
		replaceTexture2D(dstTexture2D,colors,dstXOffset,dstYOffset,srcWidth,srcHeight);
	}
	public static void replaceTexture2D(Texture2D dstTexture2D,Texture2D srcTexture2D,int dstXOffset,int dstYOffset){
		replaceTexture2D(dstTexture2D,srcTexture2D.GetPixels(),dstXOffset,dstYOffset,srcTexture2D.width,srcTexture2D.height);
	}
	public static void replaceTexture2D(Texture2D dstTexture2D,Color[] colors,int dstXOffset,int dstYOffset,int srcWidth,int srcHeight){
		// SetPixels needs colors.Length to equal srcWidth times srcHeight and the block to fit
		// inside the destination. Apply then uploads the edit to the GPU.
		dstTexture2D.SetPixels(dstXOffset,dstYOffset,srcWidth,srcHeight,colors);
		dstTexture2D.Apply();
	}

	public static void replaceTexture2D(Texture2D dstTexture2D,TextureInfo textureInfo){
	}

}
