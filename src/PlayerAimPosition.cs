/*
 * Registers each player aim position with its manager after base setup.
 */
using UnityEngine;
using jalriNor.Unity;

public class PlayerAimPosition : AimPosition
{
	public override void Awake()
	{
		base.Awake();
		
		SingletonScript<PlayerAimPositionManager>.Instance.Register(this);
	}
}
