/*
 * A pop-up target. On wake it shifts sideways by a random amount and flips upright. The first hit
 * flips it back down, leaves a hole effect and adds to the kill counters; later hits are ignored
 * because of the done flag. Errors in either step are swallowed.
 */
using jalriNor.Sniper.Messages;

using UnityEngine;
using System;
using jalriNor.Cs;			

public class TargetItem : AbsSpawnItem {

	public TweenRotation tweenRotation;

	bool done;

	
	public override void WakeUp(){
		base.WakeUp();
		try {
			var v = transform.position;
			// Random sideways offset between -1 and 1 on x.
			v.x += UnityEngine.Random.Range( -1f, 1f);
			transform.position = v;
			// Rises from 90° down to upright over 2 seconds.
			tweenRotation.from = new Vector3(90, 0, 0);
			tweenRotation.to = new Vector3(0, 0, 0);
			tweenRotation.duration = 2;
			tweenRotation.ResetToBeginning();
			tweenRotation.enabled = true;
		} catch( Exception) {
			
		}
	}

	public override void Handle<T> (IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
	{
		switchMessage.Case<Vector3, Vector3>( MessageType.OnHit, (position, normal) => {
			try {
				if( done)
					return;
				done = true;
				tweenRotation.from = new Vector3(0, 0, 0);
				tweenRotation.to = new Vector3(90, 0, 0);
				tweenRotation.duration = 0.5f;
				tweenRotation.ResetToBeginning();
				tweenRotation.enabled = true;
				Quaternion q = Quaternion.FromToRotation(Vector3.forward, normal);
				// Parented to the rotating transform, so the hole falls with the target.
				EffectManager.Instance.Play( "hole", position, q.eulerAngles, tweenRotation.transform);
				// Counts per group using the part of group_id before the first dot, e.g. "3.1"
				// becomes "group_3_killed", and adds one to the stored count.
				var key = string.Format(
					"group_{0}_killed",
					spawnInfo.group_id.Split('.')[0]);
				var count = Singleton<GameContext>.Instance.GetKv<int>(key) + 1;
				Singleton<GameContext>.Instance.SetKv(key, count);
				Singleton<GameContext>.Instance.og_kill_count++; // 统计击中靶子的数
				
			} catch( Exception) {
				
			}
		}).Case<int, SWValue<bool>>( MessageType.IsLastShot, (attack)=>{
			
			// A hit on this target can be the last shot.
			return new SWValue<bool>( true);
			
		});
		base.Handle(source, switchMessage, messages);
		
	}
}
