/*
 * A road block that answers a hit by playing a ground-hit sound and a hole effect at the impact
 * point.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Sniper.Messages;

public class RoadBlockItem : AbsSpawnItem {

	public override void Handle<T> (IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
	{
		switchMessage.Case<Vector3, Vector3>( MessageType.OnHit, (position, normal) => {
			SoundManager.Instance.PlayEffect( "hit_ground");
			// Turns the forward axis onto the surface normal, so the hole effect faces out of the
			// struck surface.
			Quaternion q = Quaternion.FromToRotation(Vector3.forward, normal);
			EffectManager.Instance.Play( "hole", position, q.eulerAngles);
		});
		base.Handle(source, switchMessage, messages);
	}	
}
