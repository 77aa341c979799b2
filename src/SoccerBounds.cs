/*
 * Bounds volume: a Soccer ball that enters or collides with it is told it is out of bounds, which
 * makes it reset unless a goal was already scored.
 */
using UnityEngine;
using jalriNor.Sniper.Messages;

public class SoccerBounds : AbsSpawnItem {

	public override void Handle<T> (IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
	{
		switchMessage.Case<Collider>( MessageType.OnTriggerEnter, other => {
			
			if( source is Soccer){
				(source as Soccer).OutOfBounds();
			}

		}).Case<Collision>( MessageType.OnCollisionEnter, collision => {
			
			if( source is Soccer){
				(source as Soccer).OutOfBounds();
			}

		});
		
		base.Handle(source, switchMessage, messages);
	}
}
