using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class KeepRotationItem:AbsSpawnItem {
    public override void Awake()
    {
        base.Awake();
    }

    public override void Update()
    {
        // Runs the base Update once a frame and then clears any roll, keeping the object level
        // around its z axis.
        base.Update();
        Vector3 euler = _transform.eulerAngles;
        euler.z = 0;
        _transform.eulerAngles = euler;
    }
}
