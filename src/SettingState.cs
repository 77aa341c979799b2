/*
 * Runs the settings dialog, which mirrors four boolean options from the game context onto
 * switches. Clicking a row flips the matching context value, and the listeners registered in Init
 * call Reset when the context reports a change. Reset then redraws every switch from the context,
 * so the switches follow the stored values rather than the click itself. Init and Destroy stay
 * paired so the listeners are removed along with the state. Leaving by pop or push hides the
 * feature view that Reset shows.
 */
using UnityEngine;
using System.Collections;
using jalriNor.UI;
using jalriNor.Legion.UI;
using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Legion;

public class SettingState : AbsSniperDialogState
{
    public SettingState(){}
    public override void Init()
    {
        Debug.Log("!! SettingState Init ===");
        this.AddCompHolder (new NGUICompHolder ("setting_01panel", new Vector2 (0.5f, 0.5f), Vector2.one));
        // One OnToggle handler serves all four boolean keys, since it ignores which key changed
        // and redraws everything.
        Singleton<GameContext>.Instance.RegisterKvListener<bool> ("setting_music", OnToggle);
        Singleton<GameContext>.Instance.RegisterKvListener<bool> ("setting_sound", OnToggle);
        Singleton<GameContext>.Instance.RegisterKvListener<bool> ("setting_blood", OnToggle);
        Singleton<GameContext>.Instance.RegisterKvListener<bool> ("setting_notify", OnToggle);
        // Sensitivity is watched too, although Reset draws no sensitivity control; a change still
        // redraws the switches.
        Singleton<GameContext>.Instance.RegisterKvListener<int> ("setting_sensitivity", OnProgress);
        if (GameObject.Find ("setting_01_btncredits")) {
            GameObject.Find ("setting_01_btncredits").SetActive(false);
        }
    }
    public override void Destroy ()
    {
        base.Destroy ();
        // Each call mirrors one in Init with the same key, type and handler, so every listener
        // this state added is dropped.
        Singleton<GameContext>.Instance.UnregisterKvListener<bool> ("setting_music", OnToggle);
        Singleton<GameContext>.Instance.UnregisterKvListener<bool> ("setting_sound", OnToggle);
        Singleton<GameContext>.Instance.UnregisterKvListener<bool> ("setting_blood", OnToggle);
        Singleton<GameContext>.Instance.UnregisterKvListener<bool> ("setting_notify", OnToggle);
        Singleton<GameContext>.Instance.UnregisterKvListener<int> ("setting_sensitivity", OnProgress);
    }
    private void OnToggle(string key, bool oldValue, bool newValue, params object[] messages)
    {
        // The arguments are ignored; the whole panel is redrawn from the current context values.
        this.Reset(new object[0]);
    }
    private void OnProgress(string key, int oldValue, int newValue, params object[] messages)
    {
        this.Reset(new object[0]);
    }
    public override void Reset(params object[] messages)
    {
        base.Reset (messages);
        Debug.Log("sasa--打开设置界面");
        NGUICompHolder holder = this.GetCompHolder("setting_01panel");
        this.SetToggle(holder.GetComponent<UISwitcher>("_UI/SwitchMusic"), Singleton<GameContext>.Instance.setting_music);
        this.SetToggle(holder.GetComponent<UISwitcher>("_UI/SwitchSound"), Singleton<GameContext>.Instance.setting_sound);
        this.SetToggle(holder.GetComponent<UISwitcher>("_UI/SwitchBlood"), Singleton<GameContext>.Instance.setting_blood);
        this.SetToggle(holder.GetComponent<UISwitcher>("_UI/SwitchNotify"), Singleton<GameContext>.Instance.setting_notify);
        // This feature view is hidden again by PopOut and PushOut.
        DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM);
    }

    private void SetToggle(UISwitcher uiSwitcher, bool toggle)
    {
        // true maps to index 0 and false to -1; for example, setting_music true gives Switch(0).
        uiSwitcher.Switch(toggle ? 0 : -1);
    }
    public override void OnClick (GameObject go)
    {
        base.OnClick (go);
        switch (go.name) {
        case "setting_01_onoffbtn1":
        case "setting_01_ononbtn1":
        case "setting_01_frameLT01":
                {
                    // All rows share these three button names, so the parent panel's name picks
                    // the setting: a click inside setting_01_ltpanel03 flips setting_blood, and a
                    // parent matching none of the four changes nothing.
                    string name1 = go.transform.parent.name;
                    if (name1 == "setting_01_ltpanel01")
                    {
                        Singleton<GameContext>.Instance.setting_music = !Singleton<GameContext>.Instance.setting_music;
                    }
                    else if (name1 == "setting_01_ltpanel02")
                    {
                        Singleton<GameContext>.Instance.setting_sound = !Singleton<GameContext>.Instance.setting_sound;
                    }
                    else if (name1 == "setting_01_ltpanel03")
                    {
                        Singleton<GameContext>.Instance.setting_blood = !Singleton<GameContext>.Instance.setting_blood;
                    }
                    else if (name1 == "setting_01_ltpanel04")
                    {
                        Singleton<GameContext>.Instance.setting_notify = !Singleton<GameContext>.Instance.setting_notify;
                    }
                }
                break;
            case "setting_01_close":
                {
                    Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                }
                break;
            // The credits button only steps back, like close, and Init hides the button whenever
            // it is found.
            case "setting_01_btncredits":
                {
                    Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                }
                break;
        }
    }

    public override IEnumerator PopOut(IUIState state, params object[] messages)
    {
        // The feature view is hidden before the base transition starts, and the loop re-yields
        // each step of the base coroutine so the caller waits for it to finish.
        DoodlePlatform.HideFeatureview();
        IEnumerator baseRoutine = base.PopOut(state, messages);
        while (baseRoutine.MoveNext())
        {
            yield return baseRoutine.Current;
        }
    }
    public override IEnumerator PushOut(IUIState state, params object[] messages)
    {
        DoodlePlatform.HideFeatureview();
        IEnumerator baseRoutine = base.PushOut(state, messages);
        while (baseRoutine.MoveNext())
        {
            yield return baseRoutine.Current;
        }
    }
}
