/*
 * Shows the credits dialog panel, hides a settings button if it is present, and steps back to the
 * previous UI state when closed.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.UI;
public class CreditsState : AbsSniperDialogState
{
	public CreditsState(){}
	public override void Init()
	{
		this.AddCompHolder(new NGUICompHolder("creditspanel",new Vector2(0.5f, 0.5f), Vector2.one));
        // GameObject.Find returns null for a missing or inactive object, so this check keeps the
        // next line from calling SetActive on null.
        if (GameObject.Find("setting_01_btncredits"))
        {
            GameObject.Find("setting_01_btncredits").SetActive(false);
        }
    }
	public override void OnClick (GameObject go)
	{
		base.OnClick (go);
		switch (go.name) {
		case "credits_close":
			{
                Singleton<DoodleLegion>.Instance.UILast(new object[0]);
            }
				break;

		}
	}
}
