/*
 * Base for the group 2 mission steps; writes to IsDone are discarded, so reads come only from the
 * base getter.
 */
using UnityEngine;
using jalriNor;
using jalriNor.Unity;

public abstract class Mission2 : AbsSniperTutorial {

	public override int GetGroup()
	{
		return 2;
	}
	
	public override bool IsDone
	{
		get { return base.IsDone; }
		set {}
	}
}
