/*
 * Keeps template tweeners on named children of this singleton and copies their settings onto other
 * objects' tweeners. RunUITweener copies a template, then restarts it on the target.
 */
using System.Reflection;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

public class UIEffects : SingletonScript<UIEffects>
{
    private Transform selfTransform;

    public override void Awake()
    {
        base.Awake();
        // Cached in Awake, so GetEffect and the copy methods work only after Awake has run.
        selfTransform = transform;
    }

    public T GetEffect<T>(string name) where T : Component
    {
        return selfTransform.Find(name).GetComponent<T>();
    }

    public void RunUITweener<T>(string name, GameObject targetGo) where T : UITweener
    {
        T ui = CopyUITweener<T>(name, targetGo);
        ui.ResetToBeginning();
        ui.enabled = true;
    }

    public T CopyUITweener<T>(string name, GameObject targetGo) where T : UITweener
    {
        T source = GetEffect<T>(name);
        T target = targetGo.GetComponentOrNew<T>();
        target.animationCurve = source.animationCurve;
        target.style = source.style;
        target.duration = source.duration;
        target.delay = source.delay;
        target.tweenGroup = source.tweenGroup;
        target.ignoreTimeScale = source.ignoreTimeScale;
        // from and to are looked up by name because each tweener type declares its own; T must
        // have public fields with those names, or GetField returns null and SetValue throws.
        FieldInfo fromFi = source.GetType().GetField("from");
        FieldInfo toFi = source.GetType().GetField("to");
        fromFi.SetValue(target, fromFi.GetValue(source));
        toFi.SetValue(target, toFi.GetValue(source));
        return target;
    }
}
