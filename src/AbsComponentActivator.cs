/*
 * On Awake, switches a subclass's feature on or off once, depending on whether SysInfoManager
 * reports a high system level.
 */
using UnityEngine;
using jalriNor.Unity;

public abstract class AbsComponentActivator : MonoBehaviour {
    public abstract void Enabled(bool enabled);
    public virtual void Awake() {
        if (SysInfoManager.IsSysLevelHigh) {
            Enabled(true);
        } else {
            Enabled(false);
        }
    }
}
