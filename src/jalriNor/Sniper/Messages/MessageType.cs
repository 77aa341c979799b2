namespace jalriNor.Sniper.Messages
{
    /// <summary>
    /// What a message sent to an item is about. The arguments that travel with each type are set
    /// by its senders, e.g. OnHit carries the hit point and normal, OnDamage the damage as an int.
    /// </summary>
    public enum MessageType
    {
        OnCollisionEnter,
        OnCollisionExit,
        OnTriggerEnter,
        OnTriggerExit,
        OnHit,
        OnDamage,
        OnExplode,
        OnExplodeForce,
        OnChildDead,
        OnNotify,
        OnAim,
        OnUnaim,
        OnEventTrigger,
        IsLastShot,
        GetShotInfo,
        GetFirePosition,
    }
}
