/*
 * Keeps the global lightmap list built from every registered LightmapItem and pushes it to
 * LightmapSettings. Register appends an item's lightmaps, except that an item with
 * lightmapOffsetForce set has them written at that fixed position, padded with empty wrappers.
 * Unregister removes the item and its lightmaps by reference. Reload installs the list and then
 * gives each item its offset and calls its Load, so it has to run after registrations change.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Unity;
using jalriNor.Unity.Lightmap;

public class LightmapManager : SingletonScript<LightmapManager>
{
	public List<LightmapItem> lightmapItems = new List<LightmapItem>();
    public List<LightmapDataWrapper> lightmaps = new List<LightmapDataWrapper>();

	public void Register(LightmapItem lightmapItem)
	{
		if (!lightmapItems.Contains(lightmapItem))
		{
			lightmapItems.Add(lightmapItem);
            if (lightmapItem.lightmapOffsetForce == -1)
            {
                lightmaps.AddRange(lightmapItem.lightmaps);
            }
            else 
            {
                // Example with force 2 and 3 lightmaps: a list of 1 entry is padded to 2 and the 3
                // are inserted at index 2, giving 5, while a list of 6 or more has slots 2 to 4
                // overwritten.
                if (lightmaps.Count < lightmapItem.lightmapOffsetForce + lightmapItem.lightmaps.Length + 1)
                {
                    while (lightmaps.Count < lightmapItem.lightmapOffsetForce) { lightmaps.Insert(lightmaps.Count, new LightmapDataWrapper()); }
                    lightmaps.InsertRange(lightmapItem.lightmapOffsetForce, lightmapItem.lightmaps);
                }
                else 
                {
                    for (int i = 0; i < lightmapItem.lightmaps.Length; i++)
                    {
                        lightmaps[lightmapItem.lightmapOffsetForce + i] = lightmapItem.lightmaps[i];
                    }
                }
            }
            
		}
	}

	public void Unregister(LightmapItem lightmapItem)
	{
		if (lightmapItems.Contains(lightmapItem))
		{
			lightmapItems.Remove(lightmapItem);
			for (int i = 0; i < lightmapItem.lightmaps.Length; i++)
			{
				lightmaps.Remove(lightmapItem.lightmaps[i]);
			}
		}
	}
	
	public void Reload()
	{
		LightmapSettings.lightmaps = LightmapDataWrapper.Unwrap(lightmaps.ToArray());
        // Each item's offset is the position of its first lightmap in the global list; an item
        // without lightmaps follows the previous item's entries.
        int index = 0;
		for (int i = 0; i < lightmapItems.Count; i++)
		{
			LightmapItem lightmapItem = lightmapItems[i];
            if (lightmapItem.lightmaps.Length > 0)
            {
                int found = lightmaps.IndexOf(lightmapItem.lightmaps[0]);
                if (found >= 0) { index = found; }
            }
            lightmapItem.lightmapOffset = index;
			lightmapItem.Load();
            index += lightmapItem.lightmaps.Length;
		}
	}
}
