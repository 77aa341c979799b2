/*
 * Merges every SkinnedMeshRenderer under a source transform into one skinned mesh on the
 * destination, packs each renderer's main texture into a single atlas, and remaps the UVs into the
 * packed rectangles. Awake fills in any unassigned transforms, so the parameterless Combine can be
 * called. Combine makes one pass over the renderers, collecting combine entries, UV arrays,
 * texture indices and name-matched bones, and destroys the source objects as it goes. After the
 * pass it builds the mesh, atlas and UVs on the target. The target uses a copy of the first
 * renderer's material, with its shader switched.
 */
using UnityEngine;
using System.Collections.Generic;

public class CombineSkinnedMesh : MonoBehaviour
{
	public Transform srcTrans;
	public Transform dstTrans;

	public bool mimap = false;
	public int atlasWidth = 512;
	public int atlasHeight = 512;
	public TextureFormat atlasFormat = TextureFormat.ETC_RGB4;

	void Awake()
	{
		if (srcTrans == null) srcTrans = this.transform;
		if (dstTrans == null) dstTrans = this.transform;
	}

	public Transform Combine()
	{
		return Combine(srcTrans, dstTrans);
	}

	public Transform Combine(Transform src, Transform dst)
	{
		float elapse = Time.realtimeSinceStartup;

		List<CombineInstance> combines = new List<CombineInstance>();
		List<Material> mats = new List<Material>();
		Material mixMat = null;

		List<Transform> bones = new List<Transform>();
		Transform[] trans = src.GetComponentsInChildren<Transform>();

		List<Texture2D> textures = new List<Texture2D>();
		List<Vector2[]> uvs = new List<Vector2[]>();
		// Holds the texture index for each submesh entry, so all submeshes of a renderer share the
		// texture added after its loop. For example, renderer A with two submeshes and renderer B
		// with one give [0, 0, 1].
		List<int> uvRects = new List<int>();
		int uvLength = 0;

		SkinnedMeshRenderer[] renders = src.GetComponentsInChildren<SkinnedMeshRenderer>();

		foreach (SkinnedMeshRenderer render in renders)
		{
			if (mixMat == null)
			{
				mixMat = GameObject.Instantiate(render.sharedMaterial) as Material;
				mixMat.shader = Shader.Find("Mobile/Diffuse");
			}

			for (int j = 0; j < render.sharedMesh.subMeshCount; j++)
			{
				CombineInstance instance = new CombineInstance();
				instance.mesh = render.sharedMesh;
				instance.subMeshIndex = j;
				combines.Add(instance);

				uvs.Add(render.sharedMesh.uv);
				uvRects.Add(textures.Count);
				// Counts the mesh's UVs once for each submesh entry to size newUVs, so a
				// 100-vertex mesh with two submeshes adds 200.
				uvLength += render.sharedMesh.uv.Length;
			}

			// Renderers without a main texture add a white placeholder, so each renderer keeps
			// its own atlas entry.
			if (render.material.mainTexture != null)
				textures.Add(render.renderer.material.mainTexture as Texture2D);
			else
				textures.Add(Texture2D.whiteTexture);

			for (int j = 0; j < render.bones.Length; j++)
			{
				Transform bone = render.bones[j];

				// Bones are matched by name against the transforms under src, and the first match
				// wins. A bone with no match adds nothing.
				for (int k = 0; k < trans.Length; k++)
				{
					Transform tran = trans[k];
					if (tran.name != bone.name) continue;

					bones.Add(tran);
					break;
				}
			}

			// Destroy is deferred to the end of the frame, so the meshes and renderers stay usable
			// for the rest of this call.
			if (render.gameObject != this.gameObject)
				GameObject.Destroy(render.gameObject);
		}

		SkinnedMeshRenderer target = dst.gameObject.GetComponent<SkinnedMeshRenderer>();
		if (!target) target = dst.gameObject.AddComponent<SkinnedMeshRenderer>();

		target.sharedMesh = new Mesh();
		// Because submeshes are merged, one material covers the result, and vertices keep their
		// local positions because matrices are not applied.
		target.sharedMesh.CombineMeshes(combines.ToArray(), true, false);

		target.bones = bones.ToArray();
		target.material = mixMat;

		Texture2D atlas = new Texture2D(atlasWidth, atlasHeight, atlasFormat, mimap);
		// With padding 0 and a maximum size of 1024, the returned rects are in 0..1 and follow the
		// order of textures, which uvRects indexes into.
		Rect[] rects = atlas.PackTextures(textures.ToArray(), 0, 1024);

		Vector2[] newUVs = new Vector2[uvLength];

		int uvIndex = 0;

		for (int i = 0; i < uvs.Count; i++)
		{
			for (int j = 0; j < uvs[i].Length; j++)
			{
				Vector2 uv = uvs[i][j];
				// Lerp clamps t to 0..1, so for example a rect from 0.5 to 1 maps uv.x 0.5 to
				// 0.75, and tiled UVs are clamped.
				newUVs[uvIndex].x = Mathf.Lerp(rects[uvRects[i]].xMin, rects[uvRects[i]].xMax, uv.x);
				newUVs[uvIndex].y = Mathf.Lerp(rects[uvRects[i]].yMin, rects[uvRects[i]].yMax, uv.y);
				uvIndex++;
			}
		}

		target.material.mainTexture = atlas;
		target.sharedMesh.uv = newUVs;
		target.sharedMesh.Optimize();

		return dst;
	}
}
