/*
 * An egg prop that swaps its egg model for a particle effect when shot. WakeUp shows the eggs and
 * hides the particles. A hit message and a damage message carrying a position and a normal each
 * produce the same response. That response plays a ground-hit sound, leaves a hole effect for 2
 * seconds, records a tag in the game context and swaps the two objects.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class EasterEggs : AbsSpawnItem {
    public GameObject eggs;
    public GameObject particles;

    public override void WakeUp ()
    {
        // Waking up resets the visuals, so a reused item shows the eggs again.
        base.WakeUp ();
        eggs.SetActiveRecursively (true);
        particles.SetActiveRecursively (false);

    }

    public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages){
		switchMessage
			.Case<Vector3, Vector3>(MessageType.OnHit, (position, normal) => {
				SoundManager.Instance.PlayEffect("hit_ground",false);
				// Turns the forward axis onto the surface normal, so the hole faces out of the
				// surface.
				Quaternion rot= Quaternion.FromToRotation(Vector3.forward, normal); 
				EffectManager.Instance.Play("hole",position,rot.eulerAngles,null,2f);
				// Writes "EasterEggs" under the shared "TMP_TAG" key in the game context.
				GameContext.Instance.SetValue("TMP_TAG","EasterEggs");
				eggs.SetActiveRecursively (false);
				particles.SetActiveRecursively (true);
		})
			.Case<Vector3, Vector3>(MessageType.OnDamage, (position, normal) => {
				// Same response as for a hit: sound, hole, tag, then the eggs are swapped for
				// particles.
				SoundManager.Instance.PlayEffect("hit_ground",false);
				Quaternion rot= Quaternion.FromToRotation(Vector3.forward, normal); 
				EffectManager.Instance.Play("hole",position,rot.eulerAngles,null,2f);
				GameContext.Instance.SetValue("TMP_TAG","EasterEggs");
				eggs.SetActiveRecursively (false);
				particles.SetActiveRecursively (true);
		});
		base.Handle<T>(source, switchMessage, messages);
	}
}
