/*
 * Single, lazily created helper that hands out instantiated copies of Resources textures. It also
 * pastes a texture named by a path into the main texture of a target's SkinnedMeshRenderer. The
 * texture quality state is chosen once, in the constructor, from SysInfoManager.
 */
using System;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Unity.Res;
using jalriNor.Cs;
using jalriNor.Devs;

public class TextureManager
{
	enum TextureState{
		Normal,
		Half,
		Quater
	}
	private static TextureManager sTextureManager;

	private TextureState textureState;

	private AndroidManager androidManager;

	private TextureManager(){
		if(SysInfoManager.IsSysLevelHigh){
			textureState=TextureState.Normal;
		}else{
			textureState=TextureState.Half;
		}
	}
	/// <summary>
	/// Creates the instance on the first call, and every later call returns that same object.
	/// </summary>
	public static TextureManager GetInstance ()
	{
		if(sTextureManager==null){
			sTextureManager=new TextureManager();
		}
		return sTextureManager;
	}


	public Texture2D Load(string path){
		// ResManager.Instantiate returns a copy, so the caller owns it and may edit or destroy it
		// without touching the loaded asset.
		Texture2D texture = ResManager.Instantiate<Texture2D>(path);
		return texture;
	}

	public Texture2D LoadWithState(string path){
		Texture2D texture = Load(path);
		return texture;
	}

	public void Set(GameObject target,Texture2DHelper.TextureInfo textureInfo){
		Texture2D srcTexture2D = null;
		try{
			Material material = target.GetComponent<SkinnedMeshRenderer>().material;
			Texture2D dstTexture2D = material.mainTexture as Texture2D;
			
			srcTexture2D = ResManager.Instantiate<Texture2D>(textureInfo.path);
			// Writes the whole source at (x, y) of the target's main texture. The source size
			// decides the block, and blockWidth and blockHeight are not read.
			dstTexture2D.SetPixels(textureInfo.x,textureInfo.y,srcTexture2D.width,srcTexture2D.height,srcTexture2D.GetPixels());
			dstTexture2D.Apply();
			target.GetComponent<SkinnedMeshRenderer>().material.mainTexture=dstTexture2D;
			// The temporary copy is destroyed once its pixels are written. Any exception, such as
			// a missing renderer or texture, is logged instead of thrown.
			MonoBehaviour.Destroy(srcTexture2D);
		}catch(Exception e){
			if(srcTexture2D!=null){
				MonoBehaviour.Destroy(srcTexture2D);
			}
			Logger.E (e);
		}
		
	}

}
