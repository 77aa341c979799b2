/*
 * Base weapon holding weaponInfo, the renderer list and the aim and recoil curves; Show and Hide
 * toggle all listed renderers together.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using jalriNor.Excel;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public abstract class AbsWeapon : AbsItem {

    public List<Renderer> weaponRenderers;

    WeaponInfo _weaponInfo;

    public AimCurve aimCurve;
    public RecoilCurve recoilCurve;
    public RecoilCurve recoilCurveSlow;
    public RecoilCurve recoilOffsetCurve;

    public abstract IEnumerator UseC(AbsItem user);

    protected AbsWeapon() {
    }

    public WeaponInfo weaponInfo {
        get {
            return _weaponInfo;
        }
        set {
            _weaponInfo = value;
        }
    }

    /// <summary>
    /// Null entries, such as renderers of destroyed parts, are skipped.
    /// </summary>
    public virtual void Show() {
        for (int i = 0; i < weaponRenderers.Count; i++) {
            if(weaponRenderers[i] != null) {
                weaponRenderers[i].enabled = true;
            }
        }
    }

    public virtual void Hide() {
        for (int i = 0; i < weaponRenderers.Count; i++) {
            if (weaponRenderers[i] != null) {
                weaponRenderers[i].enabled = false;
            }
        }
    }
}
