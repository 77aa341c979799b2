/*
 * Shared base for tutorial steps that copy a live UI panel onto the tutorial panel and react to
 * clicks on that copy. OnStart locks the back action. It also registers Update with the Handler,
 * which re-applies the lock every frame, and logs the start after 0.3 s. OnEnd removes that
 * registration, unhooks and destroys the copy, raises the completed-tutorial counter and logs
 * completion after 0.5 s. Subclasses supply GetGroup and OnClick and call Copy after base.OnStart.
 */
using System;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Tutorials;
using jalriNor.UI;
using jalriNor.Unity;

public abstract class AbsSniperTutorial: AbsTutorial {

  /// <summary>
  /// With this group value the tutorial keeps its own done flag; any other value shares one
  /// PlayerPrefs flag with the rest of its group.
  /// </summary>
  public const int GROUP_INDEPENDENT = -1;
  public const int GROUP_MISSION_1 = 1;
  public const int GROUP_MISSION_2 = 2;

  public Action callback;
  public GameObject copyGo;

  public override void OnStart() {
    SingletonScript<NGUIManager>.Instance.lockBack = true;
    SingletonScript<Handler>.Instance.AddUpdateAction(Update);
    SingletonScript<Handler>.Instance.HandleDelay(delegate {
      Singleton<FlurryLogger>.Instance.Tutorial_Start(this.GetType().Name);
    }, 0.3f, true);
  }

  public override void OnEnd() {
    SingletonScript<Handler>.Instance.RemoveUpdateAction(Update);
    // Only independent tutorials release the back lock here; grouped ones leave it set.
    if (GetGroup() == GROUP_INDEPENDENT) {
      SingletonScript<NGUIManager>.Instance.lockBack = false;
    }
    if (copyGo != null) {
      foreach (var click in copyGo.GetComponentsInChildren<NGUIClick>()) {
        click.onClick -= OnClick;
      }
      GameObject.Destroy(copyGo);
    }
    Singleton<GameContext>.Instance.st_complete_tutorial += 1;
    SingletonScript<Handler>.Instance.HandleDelay(delegate {
      Singleton<FlurryLogger>.Instance.Tutorial_Complete(this.GetType().Name);
    }, 0.5f, true);
  }

  public override void EndTutorial() {
    base.EndTutorial();
    if (callback != null) {
      callback();
    }
  }

  public override bool IsDone {
    get {
      if (GetGroup() == GROUP_INDEPENDENT) {
        return base.IsDone;
      } else {
        // Grouped tutorials read a PlayerPrefs int keyed by the group number, so group 2 reads
        // "T_2". A value of 1 means done, and a missing key counts as not done.
        return PlayerPrefs.GetInt("T_" + GetGroup(), 0) == 1;
      }
    }
    set {
      if (GetGroup() == GROUP_INDEPENDENT) {
        base.IsDone = value;
      } else {
        PlayerPrefs.SetInt("T_" + GetGroup(), value ? 1 : 0);
      }
    }
  }

  public T GetState<T>() where T: IUIState {
    return SingletonScript<NGUIManager>.Instance.GetState<T>();
  }

  public GameObject Copy(GameObject gameObject) {
    // Only one copy is tracked: a second call replaces copyGo, and OnEnd then unhooks and destroys
    // only the latest copy.
    copyGo = GameObject.Instantiate(gameObject) as GameObject;
    copyGo.name = copyGo.name.Replace("(Clone)", string.Empty);
    copyGo.transform.parent = SniperTutorialManager.Instance.panel.transform;
    copyGo.transform.localScale = Vector3.one;
    copyGo.transform.localPosition = Vector3.one;
    foreach (var click in copyGo.GetComponentsInChildren<NGUIClick>()) {
      click.onClick += OnClick;
    }
    return copyGo;
  }

  public abstract int GetGroup();
  public abstract void OnClick(GameObject go, object obj);

  public virtual void Update() {
    SingletonScript<NGUIManager>.Instance.lockBack = true;
  }

}
