using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Resolves the game's sprite references, "atlas path.sprite name" (e.g.
/// "UI/2_all_01.ic_buck_6"): the atlas is the UIAtlas of the prefab at that Resources path,
/// loaded once. A reference without a path names a sprite of the main atlas, UI/2_all_01. An
/// atlas whose prefab is missing comes back blank (named after the path, no sprites), never null.
/// </summary>
public static class NGUIRes
{
	/// <summary>The atlas of references that name no atlas.</summary>
	public const string DEFAULT_ATLAS = "UI/2_all_01";

	static readonly Dictionary<string, UIAtlas> sAtlases = new Dictionary<string, UIAtlas>();

	/// <summary>Shows the referenced sprite on the sprite widget (its atlas and its name).</summary>
	public static void SetSprite(UISprite sprite, string spriteRef)
	{
		if (sprite == null)
			return;
		if (string.IsNullOrEmpty(spriteRef))
		{
			sprite.spriteName = string.Empty;
			return;
		}
		sprite.atlas = GetAtlas(spriteRef);
		sprite.spriteName = GetSpriteName(spriteRef);
	}

	/// <summary>The sprite name: the part after the dot that follows the atlas path (all of it without one).</summary>
	public static string GetSpriteName(string spriteRef)
	{
		if (string.IsNullOrEmpty(spriteRef))
			return string.Empty;
		int dot = SplitAt(spriteRef);
		return dot < 0 ? spriteRef : spriteRef.Substring(dot + 1);
	}

	/// <summary>The atlas path: the part before that dot (the main atlas's path without one).</summary>
	public static string GetAtlasPath(string spriteRef)
	{
		if (string.IsNullOrEmpty(spriteRef))
			return DEFAULT_ATLAS;
		int dot = SplitAt(spriteRef);
		return dot <= 0 ? DEFAULT_ATLAS : spriteRef.Substring(0, dot);
	}

	/// <summary>The referenced atlas, loaded once; a blank one if its prefab is missing.</summary>
	public static UIAtlas GetAtlas(string spriteRef)
	{
		string path = GetAtlasPath(spriteRef);
		UIAtlas atlas;
		if (sAtlases.TryGetValue(path, out atlas) && atlas != null)
			return atlas;
		atlas = Resources.Load(path, typeof(UIAtlas)) as UIAtlas;
		if (atlas == null)
			atlas = Blank(path);
		sAtlases[path] = atlas;
		return atlas;
	}

	/// <summary>The dot between the atlas path and the sprite name: the first one after the last slash.</summary>
	static int SplitAt(string spriteRef)
	{
		int slash = spriteRef.LastIndexOf('/');
		return spriteRef.IndexOf('.', slash + 1);
	}

	/// <summary>
	/// An atlas with no sprites on an inactive object kept across scene loads (a destroyed one
	/// is made again on the next request).
	/// </summary>
	static UIAtlas Blank(string path)
	{
		GameObject go = new GameObject(path);
		go.SetActive(false);
		Object.DontDestroyOnLoad(go);
		return go.AddComponent<UIAtlas>();
	}
}
