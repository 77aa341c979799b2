/*
 * Holds one renderer's saved lightmap index and tiling offset, stored by LightmapItem.Save
 * together with its path.
 */
using System;
using UnityEngine;

namespace jalriNor.Unity.Lightmap
{
	[Serializable]
	public class LightmapInfo
	{
		public string name;
		public string path;
        public int lightmapIndex;
		public Vector4 lightmapTilingOffset;
	}
}
