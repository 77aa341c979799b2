/*
 * Builds a texture atlas at runtime from the main textures of objectsToCombine, rewrites each
 * mesh's UVs to point into its cell, and gives every object one shared material. It then merges
 * the static objects into a single mesh on this object. Start runs Combine once, and Combine calls
 * GetTextureSize to choose the grid before it fills the atlas, remaps the UVs and combines the
 * meshes. Nothing happens unless more than one object is listed.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// combine any number of game objects into one object at runtime.
/// the textures in the material are combined into one material
/// </summary>
public class CombineMeshesAndTextures : MonoBehaviour {
		
	public GameObject[] objectsToCombine; // combine these!
	public bool useMipMaps = true; // you can disable this to save memory
	public TextureFormat textureFormat = TextureFormat.RGB24;
	
	void Start() {
		Combine();
	}
	
	private void Combine() {
		// Maps each distinct source texture to its grid cell (column, row). A texture shared by
		// several objects is copied once, and the map is read again later to shift each object's
		// UVs.
		Hashtable textureCoordMap = new Hashtable();
		if (objectsToCombine.Length > 1) { // something to combine?
			// Every texture is treated as a square cell this wide, taken from the first object.
			// The whole of each source texture's pixels is copied into a block of this size.
			int spriteSize = objectsToCombine[0].renderer.material.mainTexture.width; // size of on character
			int textureSize = GetTextureSize(objectsToCombine); // the maximum texture size, a power of 2
			// Atlas side length in pixels is the cells per side times the cell size, e.g. 2 x 64 =
			// 128 for two to four distinct textures of 64 px.
			int characterCoordSize = textureSize * spriteSize;
			Texture2D tex = new Texture2D(characterCoordSize, characterCoordSize, textureFormat, useMipMaps);
			for (int i = 0; i < objectsToCombine.Length; i++) {
				Texture2D copyTexture = (Texture2D) objectsToCombine[i].renderer.material.mainTexture;
				// The first object that uses a texture decides its cell: with n distinct textures
				// already placed, column n % textureSize and row n / textureSize. In a 2x2 grid of
				// 64 px cells, the fourth distinct texture is written at pixel (64,64) and stored as (1,1).
				if (!textureCoordMap.ContainsKey(copyTexture)) {
					// copy texture data into atlas in the right place
					tex.SetPixels(textureCoordMap.Count % textureSize * spriteSize, textureCoordMap.Count / textureSize * spriteSize, spriteSize, spriteSize, copyTexture.GetPixels());
					// store the texture coodinates in a lookup table to use later
					textureCoordMap.Add (copyTexture, new Vector2(textureCoordMap.Count % textureSize, textureCoordMap.Count / textureSize));
				}
			}
			// apply texture changes
	        tex.Apply();
			// create a new combined material
			Material material = new Material(objectsToCombine[0].renderer.material);
	        // The copy of the first object's material keeps its shader and settings for every
	        // object, and only its main texture is swapped for the atlas.
	        material.mainTexture = tex;
			// modify uv's to match the texture atlas
			for (int i = 0; i < objectsToCombine.Length; i++) {
				Mesh mesh = objectsToCombine[i].GetComponent<MeshFilter>().mesh;
				// Starts as zeroed UVs, which are filled only when the object's texture has a cell
				// in the map.
				Vector2[] uv = new Vector2[mesh.uv.Length];
				if (textureCoordMap.ContainsKey(objectsToCombine[i].renderer.material.mainTexture)) {
					Vector2 textureCoords = (Vector2) textureCoordMap[objectsToCombine[i].renderer.material.mainTexture];
					// Each UV is shrunk into one cell and shifted onto it. With textureSize 2 and
					// cell (1,1), the UV (0.5,0.5) becomes 0.25 + 0.5 = (0.75,0.75).
					for (int j = 0; j < mesh.uv.Length; j++) {
						uv[j] = mesh.uv[j];
						// normalize original uv's
						uv[j] /= textureSize;
						// displace uv's to match sprite location in atlas
						uv[j].x += (float) textureCoords.x / textureSize;
						uv[j].y += (float) textureCoords.y / textureSize;
					}
				}
				// asign scaled uv's
				mesh.uv = uv;
				// assign combined material
				objectsToCombine[i].renderer.material = material;
			}
			
			// Counts the static objects. Only they get a mesh and a local-to-world matrix in
			// combine, so their vertices are baked into world space.
			int combineMeshes=0;
			CombineInstance[] combine=new CombineInstance[objectsToCombine.Length];
			for(int i=0;i<objectsToCombine.Length;i++){
				if(objectsToCombine[i].isStatic){
					combine[combineMeshes].mesh = objectsToCombine[i].GetComponent<MeshFilter>().mesh;
					combine[combineMeshes].transform = objectsToCombine[i].transform.localToWorldMatrix;
					combineMeshes++;
				}
			}
			System.Array.Resize(ref combine, combineMeshes);
			// Merging needs at least two static objects. The merged mesh goes into a MeshFilter
			// and MeshRenderer added to this object and uses the atlas material.
			if(combineMeshes>1){
				MeshFilter meshf = gameObject.AddComponent<MeshFilter>();
				MeshRenderer renderer = gameObject.AddComponent<MeshRenderer>();
				meshf.mesh = new Mesh();
				meshf.mesh.CombineMeshes(combine);	
				renderer.material = material;
				
				// Static originals lose their mesh and material and are hidden, so the merged copy
				// is the only one drawn.
				for (int i = 0; i < objectsToCombine.Length; i++) {
					if (objectsToCombine[i].isStatic){
						objectsToCombine[i].GetComponent<MeshFilter>().mesh = null;
						objectsToCombine[i].renderer.material = null;
						objectsToCombine[i].renderer.enabled = false;
					}
				}
			}
			
			// Asks Unity to free assets left unreferenced after the material and mesh swaps.
			Resources.UnloadUnusedAssets();
		}
	}

	/// <summary>
	/// Counts the distinct main textures and picks the grid side from that count: one texture gives
	/// 1, up to 4 gives 2, up to 16 gives 4 and up to 64 gives 8.
	/// </summary>
	private int GetTextureSize(GameObject[] o) {
		// ArrayList is used because .Contains works
		ArrayList sprites = new ArrayList();
		for (int i = 0; i < o.Length; i++) {
			if (!sprites.Contains(o[i].renderer.material.mainTexture)) {
				sprites.Add(o[i].renderer.material.mainTexture);
			}
		}
		if (sprites.Count == 1) {
			return 1;
		} else if (sprites.Count < 5) {
			return 2;
		} else if (sprites.Count < 17) {
			return 4;
		} else if (sprites.Count < 65) {
			return 8;
		} else {
			return 0;
		}
	}
}
