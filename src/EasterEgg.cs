/*
 * A spawn item whose WakeUp only defers to the base class and adds nothing of its own.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class EasterEgg:AbsSpawnItem {

    public override void WakeUp ()
    {
        base.WakeUp();
    }
}
