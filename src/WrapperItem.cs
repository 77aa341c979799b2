/*
 * Spawn item that forwards messages to another item, or returns null when none is set.
 * SpawnManager.IsLastTarget counts it as that target.
 */
using UnityEngine;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;

public class WrapperItem : AbsSpawnItem {

	public AbsSpawnItem targetItem;

	public override T Handle<T> (IMessageHandler source, MessageType messageType, params object[] messages)
	{
		if( targetItem != null){
			return targetItem.Handle<T>( source, messageType, messages);
		}else{
			return null;
		}
	}
}
