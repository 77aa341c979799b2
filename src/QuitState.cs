/*
 * Runs the quit-confirmation dialog. When it is activated it shows exit ads if a full-screen ad is
 * ready and lays out its buttons to match; when it is deactivated it hides those ads. Clicks
 * either quit the application, step back, or step back and open the more-games page. The state it
 * steps back to is the main state, looked up by type name.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Unity;
using jalriNor.Legion.UI;
using jalriNor.UI;

public class QuitState : AbsSniperDialogState
{
	public QuitState(){}
	public override void Init()
	{
        Debug.Log("!! QuitState Init ====base.AddCompHolder(new NGUICompHolder(quitpanel, new Vector2(0.5f, 0.5f), Vector2.one));");
        this.AddCompHolder(new NGUICompHolder("quitpanel",new Vector2(0.5f, 0.5f), Vector2.zero));
	}
    public override void Active(bool active)
    {
        Debug.Log("!! QuitState Active ===="+active);
        // base.Active runs first, so the panel is toggled before ads and anchors are touched.
        base.Active(active);
        if (!active)
        {
            DoodlePlatform.HideExitAds();
        }else
        {
            // With an ad ready, the three buttons anchor at 0.08 and the title at 0.9; otherwise
            // the buttons sit at 0.4 and the title at 0.6.
            if (DoodlePlatform.IsFullScreenSmallIsReady())
            {
                DoodlePlatform.ShowExitAds();
                this.GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelmoregames").relativeOffset.y = 0.08f;
                this.GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelno").relativeOffset.y = 0.08f;
                this.GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelyes").relativeOffset.y = 0.08f;
                this.GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_quit01").relativeOffset.y = 0.9f;
            }
            else
            {
                this.GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelmoregames").relativeOffset.y = 0.4f;
                this.GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelno").relativeOffset.y = 0.4f;
                this.GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelyes").relativeOffset.y = 0.4f;
                this.GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_quit01").relativeOffset.y = 0.6f;
            }
        }
    }
	public static bool isExit = true;
    public override void OnClick(UnityEngine.GameObject go)
    {
        Debug.Log("!! QuitState OnClick ===="+go.name);
        base.OnClick(go);
        switch (go.name) {
		case "quit_yes01":
			{
				// Application.Quit is ignored when running inside the Unity editor.
				Application.Quit ();
			}
                break;
		case "quit_no01":
			{
				Singleton<DoodleLegion>.Instance.UILast(new object[0]);
			}
                break;
            case "quit_moregames01":
                {
                    // UILast runs before the more-games call, so the dialog is already stepping
                    // back when the platform page opens.
                    Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                    DoodlePlatform.MoreGames();
                }
                break;
            case "quit_close":
                {
                    Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                }
                break;
        }
	}

	public override IUIState LastState {
		get {
            // The getter ignores the stored value and looks up the main state by its type name on
            // each read.
            return SingletonScript<NGUIManager>.Instance.GetState(typeof(MainState).Name);
		}
		set {
			base.LastState = value;
		}
	}
}
