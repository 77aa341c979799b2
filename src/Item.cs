/*
 * A general spawn item that plays its hit sound and a 2 second effect at the hit point when shot.
 * When a child of it dies, it plays an explosion at its own pose and hides itself.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class Item : AbsSpawnItem {
	/// <summary>
	/// 击中音效
	/// </summary>
	public string hitSound = "hit_ground";

	/// <summary>
	/// 击中特效
	/// </summary>
	public string hitEffect = "flash_101";

	public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages){
		switchMessage
		.Case<Vector3, Vector3>(MessageType.OnHit, (position, normal) => {
			// hitSound and hitEffect are played as set, with no fallback for empty names.
			SoundManager.Instance.PlayEffect(hitSound,false);
			// The normal is turned into a rotation, as in
			// BackgroundItem.
			EffectManager.Instance.Play(hitEffect,position,Quaternion.LookRotation(normal).eulerAngles,null,2f);
		})
		.Case(MessageType.OnChildDead, ()=>{
		    // The explosion uses this object's own position and angles, not the dead child's.
		    EffectManager.Instance.Play("FX_Explosion_01", _transform.position, _transform.eulerAngles, null, 1f);
			// Hiding the object ends its part; the message still goes on to the base class.
			gameObject.SetActiveRecursively(false);
		});
		base.Handle<T>(source, switchMessage, messages);
	}
}
