/*
 * A serializable mirror of Unity's LightmapData that holds its far and near textures, so lightmap
 * sets can sit in serialized fields such as LightmapItem.lightmaps. Wrap and Unwrap copy the two
 * texture references in either direction, one at a time or element by element for arrays.
 */
using System;
using UnityEngine;

namespace jalriNor.Unity.Lightmap
{
	[Serializable]
	public class LightmapDataWrapper
	{
		public Texture2D lightmapFar; 
		public Texture2D lightmapNear;

		public LightmapDataWrapper()
		{
		}

		public static LightmapDataWrapper Wrap(LightmapData lightmap)
		{
			LightmapDataWrapper lightmapWrapper = new LightmapDataWrapper();
			lightmapWrapper.lightmapFar = lightmap.lightmapFar;
			lightmapWrapper.lightmapNear = lightmap.lightmapNear;
			return lightmapWrapper;
		}

		public static LightmapData Unwrap(LightmapDataWrapper lightmapWrapper)
		{
			// Each call builds a new LightmapData, and the textures are shared references, not
			// copies.
			LightmapData lightmap = new LightmapData();
			lightmap.lightmapFar = lightmapWrapper.lightmapFar;
			lightmap.lightmapNear = lightmapWrapper.lightmapNear;
			return lightmap;
		}

		public static LightmapDataWrapper[] Wrap(LightmapData[] lightmaps)
		{
			LightmapDataWrapper[] lightmapWrappers = new LightmapDataWrapper[lightmaps.Length];
			for (int i = 0; i < lightmaps.Length; i++)
			{
				lightmapWrappers[i] = LightmapDataWrapper.Wrap(lightmaps[i]);
			}
			return lightmapWrappers;
		}

		public static LightmapData[] Unwrap(LightmapDataWrapper[] lightmapWrappers)
		{
			LightmapData[] lightmaps = new LightmapData[lightmapWrappers.Length];
			for (int i = 0; i < lightmapWrappers.Length; i++)
			{
				lightmaps[i] = LightmapDataWrapper.Unwrap(lightmapWrappers[i]);
			}
			return lightmaps;
		}
	}
}
