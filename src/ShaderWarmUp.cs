/*
 * In Awake, instantiates every Material path in pathsHigh through ResManager on High-rated
 * devices, or every path in pathsLow on any other level. The list that is not chosen is never
 * read.
 */
using System.Collections.Generic;
using UnityEngine;

using jalriNor.Unity.Res;

public class ShaderWarmUp : MonoBehaviour
{
    public List<string> pathsHigh;
    public List<string> pathsLow;

	void Awake()
	{
	    if (jalriNor.Unity.SysInfoManager.IsSysLevelHigh)
	    {
			for (int i = 0; i < pathsHigh.Count; ++i)
			{
				jalriNor.Unity.Res.ResManager.Instantiate<Material>(pathsHigh[i]);
			}
		}
		else
		{
			for (int i = 0; i < pathsLow.Count; ++i)
			{
				jalriNor.Unity.Res.ResManager.Instantiate<Material>(pathsLow[i]);
			}
		}
	}

}
