/*
 * A scenery item that shows an impact effect where a shot lands. Awake restores both names if they
 * were left empty. On a hit, the effect is oriented to the surface normal and kept for 10 seconds,
 * then the message goes on to the base class.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class BackgroundItem:AbsItem {
	/// <summary>
	/// 击中音效
	/// </summary>
	public string hitSound = "hit_ground";

	/// <summary>
	/// 击中特效
	/// </summary>
	public string hitEffect = "hole";

	public override void Awake ()
	{
		base.Awake ();
		// Empty names from the inspector fall back to the defaults, so neither name is ever empty
		// after Awake.
		if (string.IsNullOrEmpty(hitSound)) {
			hitSound = "hit_ground";
		}
		if (string.IsNullOrEmpty(hitEffect)) {
			hitEffect = "hole";
		}
	}

	public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages){
		switchMessage
			.Case<Vector3, Vector3>(MessageType.OnHit, (position, normal) => {
			// Turns the forward axis onto the hit normal, so the effect faces out of the surface.
			Quaternion rot= Quaternion.FromToRotation(Vector3.forward, normal); 
			EffectManager.Instance.Play(hitEffect,position,rot.eulerAngles,null,10f);
		});
		base.Handle<T>(source, switchMessage, messages);
	}
}
