/*
 * Man controller that forwards messages to its target, returning null when none is set. It turns
 * its collider back on each time it is enabled.
 */
using UnityEngine;
using jalriNor.Sniper.Messages;

public class WrapperManController : AbsManController {

	public AbsManController targetItem;

	private void OnEnable() {
		GetComponent<Collider>().enabled = true;
	}

	public override T Handle<T> (IMessageHandler source, MessageType messageType, params object[] messages)
	{
		if( targetItem != null){
			return targetItem.Handle<T>( source, messageType, messages);
		}else{
			return null;
		}
	}
}
