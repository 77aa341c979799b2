/*
 * Adds player-side zoom access and aim and fire transforms to a gun, and fills its magazine when
 * Unity starts the component.
 */
using UnityEngine;
using jalriNor.Unity;

public abstract class AbsGunPlayer : AbsGun {

    public PlayerZoom playerZoom;

    // 瞄准用的Trans
    public Transform aimTrans;

    // 开火用的Trans
    public Transform fireTrans;

    protected AbsGunPlayer() {
    }

    /// <summary>
    /// Falls back to the PlayerZoom singleton and caches it in playerZoom.
    /// </summary>
    public PlayerZoom UIZoom {
        get {
            if(playerZoom == null) {
                playerZoom = SingletonScript<PlayerZoom>.Instance;
            }
            return playerZoom;
        }
    }

    void Start() {
        Reset();
    }
}
