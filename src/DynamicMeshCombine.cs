/*
 * Combine merges every CombineInstance in the list into this object's MeshFilter. Awake adds a
 * MeshFilter with a fresh empty mesh when none exists.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A simple script to CombindeMeshes in Game.  This is useful for level generation or building structures in game from the same prefabs piece together 
/// so that fewer meshes can be drawn.
/// </summary>
public class DynamicMeshCombine : MonoBehaviour
{
	public MeshFilter combinedMeshFilter;
	public List<CombineInstance> combineInstances = new List<CombineInstance>();
	
	public void Awake() {
		combinedMeshFilter = this.gameObject.GetComponent<MeshFilter>();
		if(combinedMeshFilter == null){
			combinedMeshFilter = this.gameObject.AddComponent<MeshFilter>();
			combinedMeshFilter.mesh = new Mesh();
		}
	}
	public void Add(MeshFilter mf){
		
	}
	public void Remove(MeshFilter mf){
		
	}
	public void Combine() {
		// Reading MeshFilter.mesh gives this filter its own mesh instance. CombineMeshes replaces
		// that mesh's contents and applies each instance's transform by default.
		combinedMeshFilter.mesh.CombineMeshes(combineInstances.ToArray());
	}
}
