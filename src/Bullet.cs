/*
 * Moves a pooled bullet along its own facing at a fixed local velocity once Shoot starts it, with
 * its particle effects on. After three scaled seconds it turns the effects off and hands itself
 * back through recycleItem. Shoot can also slow the whole game through Time.timeScale.
 */
using System.Collections;
using jalriNor.Cs;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using UnityEngine;

public class Bullet : jalriNor.Sniper.Core.AbsItem {
    public CompRecycleItem<Bullet> recycleItem;
    public bool isMoving = false;
    public int damage = 0;
    public Vector3 velocity = new Vector3(0, 0, 50);

    /// <summary>
    /// slow sets the global Time.timeScale to 0.1, which also stretches MaxTimeC's wait: 3 scaled
    /// seconds take 30 real seconds while the scale stays at 0.1.
    /// </summary>
    public void Shoot(int damage, bool slow = true) {
        this.damage = damage;
        if (slow) {
            Time.timeScale = 0.1f;
        }
        isMoving = true;
        StartCoroutine(MaxTimeC());
        ParticleEmitter[] pes = gameObject.GetComponentsInChildren<ParticleEmitter>();
        ParticleSystem[] pss = gameObject.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < pes.Length; i++) {
            ParticleEmitter p = pes[i];
            p.enabled = true;
            p.emit = true;
        }
        for (int i = 0; i < pss.Length; i++) {
            ParticleSystem p = pss[i];
            p.enableEmission = true;
            p.Play();
        }
    }
    
    /// <summary>
    /// Stops and clears every child emitter and particle system, then calls Hit.
    /// </summary>
    IEnumerator MaxTimeC() {
        yield return new WaitForSeconds(3f);
        ParticleEmitter[] pes = gameObject.GetComponentsInChildren<ParticleEmitter>();
        ParticleSystem[] pss = gameObject.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < pes.Length; i++) {
            ParticleEmitter p = pes[i];
            p.enabled = false;
        }
        for (int i = 0; i < pss.Length; i++) {
            ParticleSystem p = pss[i];
            p.enableEmission = false;
            p.Stop();
            p.Clear();
        }
        Hit();
    }

    /// <summary>
    /// Stops the movement in Update and releases the bullet through its recycle component.
    /// </summary>
    public void Hit() {
        isMoving = false;
        recycleItem.Release();
    }
        
    void Update() {
        if (isMoving) {
            // velocity is local and is rotated into world space. The default (0, 0, 50) covers 50
            // units per scaled second forward, which is 5 per real second at scale 0.1.
            _transform.position += _transform.rotation * velocity * Time.smoothDeltaTime;
        }
    }

    /// <summary>
    /// Adds a case for OnTriggerEnter carrying a Collider, then passes the message on to AbsItem's
    /// handling.
    /// </summary>
    public override void Handle<T>(jalriNor.Sniper.Messages.IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages) {
        switchMessage.Case<Collider>(MessageType.OnTriggerEnter, other => {
        });
        base.Handle(source, switchMessage, messages);
    }
}
