/*
 * An item that explodes once on its first damage. It plays a sound and an explosion effect, posts
 * itself to the event system and hides itself. After 0.1 seconds it sends damage, notify, explode
 * and explode-force messages to every AbsItem found within 5 units. WakeUp clears the flag so a
 * reused item can explode again.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class ExplodeItem:AbsSpawnItem {

    /// <summary>
    /// Guards against exploding twice when damage arrives again before the object is hidden.
    /// </summary>
    bool exploded = false;

    public override void WakeUp()
    {
        base.WakeUp();
        // Reset on every wake up, so an item taken for reuse starts unexploded.
        exploded = false;
    }

	public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages){

		switchMessage
			.Case<int>(MessageType.OnDamage, attack => {
			if(!exploded)
            {
                exploded = true;
                SoundManager.Instance.PlayEffect("explode", false);
                EffectManager.Instance.Play("FX_Explosion_01", _transform.position, Vector3.zero, null, 1f);

                DoodleLegion.Instance.EventPost(this);

                // The blast runs 0.1 seconds later, after this object has been hidden just below,
                // and reads its position at that time.
                Handler.Instance.HandleDelay(() => {
                    // Gathers every collider within a 5 unit radius of the explosion.
                    Collider[] cols = Physics.OverlapSphere(_transform.position, 5f);
                    for (int i = 0; i < cols.Length; i++)
                    {
                        var tmpCol = cols[i];
                        var abstmp = tmpCol.gameObject.GetComponent<AbsItem>();
                        if (abstmp != null)
                        {
                            // 999999 damage; on a CarController this drops any hp up to that
                            // amount to zero or below.
                            abstmp.Handle(this, MessageType.OnDamage, 999999);
                            abstmp.Handle(this, MessageType.OnNotify);
                            abstmp.Handle(this, MessageType.OnExplode);
                            // Passes the explosion centre so the receiver can push away from it.
                            abstmp.Handle(this, MessageType.OnExplodeForce, _transform.position);
                        }
                    }
                }, 0.1f, false);
                gameObject.SetActiveRecursively(false);
            }
		});
		base.Handle<T>(source, switchMessage, messages);
	}

}
