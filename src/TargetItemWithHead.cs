/*
 * A pop-up target like TargetItem, but it rises in 0.5 seconds and has no single-hit guard. Every
 * hit replays the fall and adds to the group and total kill counts. It shows no hole effect and
 * does not answer IsLastShot.
 */
using jalriNor.Sniper.Messages;

using UnityEngine;
using System;
using jalriNor.Cs;			

public class TargetItemWithHead : AbsSpawnItem {

	public TweenRotation tweenRotation;

	public override void WakeUp(){
		base.WakeUp();
		try {
			var v = transform.position;
			v.x += UnityEngine.Random.Range( -1f, 1f);
			transform.position = v;
			tweenRotation.from = new Vector3(90, 0, 0);
			tweenRotation.to = new Vector3(0, 0, 0);
			tweenRotation.duration =0.5f;
			tweenRotation.ResetToBeginning();
			tweenRotation.enabled = true;
		} catch( Exception) {
			
		}
	}
	

	public override void Handle<T> (IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
	{
		// Each hit counts again, because there is no done flag here.
		switchMessage.Case<Vector3, Vector3>( MessageType.OnHit, (position, normal) => {
			try {
				tweenRotation.from = new Vector3(0, 0, 0);
				tweenRotation.to = new Vector3(90, 0, 0);
				tweenRotation.duration = 0.5f;
				tweenRotation.ResetToBeginning();
				tweenRotation.enabled = true;
				var key = string.Format(
					"group_{0}_killed",
					spawnInfo.group_id.Split('.')[0]);
				var count = Singleton<GameContext>.Instance.GetKv<int>(key) + 1;
				Singleton<GameContext>.Instance.SetKv(key, count);
				Singleton<GameContext>.Instance.og_kill_count++; // 统计击中靶子的数
				
			} catch( Exception) {
				
			}
		});
		base.Handle(source, switchMessage, messages);
		
	}
}
