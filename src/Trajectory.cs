/*
 * A projectile that moves each frame along its local velocity, 50 units per second forward by
 * default. It handles trigger entry as a no-op before base handling.
 */
using UnityEngine;
using jalriNor.Sniper.Messages;

public class Trajectory : jalriNor.Sniper.Core.AbsItem {

	public Vector3 velocity = new Vector3(0, 0, 50);

	void Update () {
		
		transform.position += transform.rotation * velocity * Time.deltaTime;
	}

	public override void Handle<T> (IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
	{
		switchMessage.Case<Collider>( MessageType.OnTriggerEnter, other => {
		});
		
		base.Handle(source, switchMessage, messages);
	}
}
