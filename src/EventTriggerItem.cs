/*
 * When something enters its trigger or collides with it, sends an event trigger message, carrying
 * the event name, back to the item that sent the contact message.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;
using MoreAttribute = SpawnInfo.MoreAttribute;

public class EventTriggerItem : AbsSpawnItem {
    [More]
    public string eventTrigger = "E_Arrive";

	public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages){
		// The source is cast to AbsItem, so a source of any other type throws an
		// InvalidCastException.
		switchMessage
		.Case<Collider>(MessageType.OnTriggerEnter, other=>{
			((AbsItem)source).Handle(this, MessageType.OnEventTrigger,eventTrigger);
		})
		.Case<Collision>(MessageType.OnCollisionEnter, collision=>{
			((AbsItem)source).Handle(this, MessageType.OnEventTrigger, eventTrigger);
		});
		// The message still reaches the base handler after the event is sent.
		base.Handle<T>(source, switchMessage, messages);
	}
}
