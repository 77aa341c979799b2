/*
 * Counts a goal when a Soccer ball enters this trigger or collides with it. Either message calls
 * Score on the sending ball, and other sources are ignored.
 */
using jalriNor.Sniper.Messages;
using jalriNor.Cs;
using jalriNor.Legion;
using UnityEngine;

public class Goal : AbsSpawnItem {
	public override void Handle<T> (IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
	{
		switchMessage.Case<Collider>( MessageType.OnTriggerEnter, other => {
			if( source is Soccer){
				(source as Soccer).Score();
			}
		}).Case<Collision>( MessageType.OnCollisionEnter, collision => {
			if( source is Soccer){
				(source as Soccer).Score();
			}
		});
		
		// Runs after the cases so the base handler still sees every message.
		base.Handle(source, switchMessage, messages);
	}
}
