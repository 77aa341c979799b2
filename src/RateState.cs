/*
 * Shows the rate dialog with text from the game context. Each of its three buttons steps back to
 * the previous UI state, and the rate button first opens the store rating for a fixed package
 * identifier.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.UI;

public class RateState : AbsSniperDialogState
{
	public RateState(){}
	public override void Init()
	{
		this.AddCompHolder(new NGUICompHolder("ratepanel",new Vector2(0.5f, 0.5f), Vector2.one));
		// The label is filled once at Init, so later changes to txt_rate_content are not picked up
		// by this state.
		this.GetCompHolder("ratepanel").GetComponent<UILabel>("rate_content01").text=Singleton<GameContext>.Instance.txt_rate_content;
	}
	public override void OnClick (GameObject go)
	{
		base.OnClick (go);
		switch (go.name) {
		case "rate_rate01":
			{
				DoodlePlatform.Rate("com.yx.sniperkiller");
                Singleton<DoodleLegion>.Instance.UILast(new object[0]);
			}
                break;
		case "rate_later01":
			{
				Singleton<DoodleLegion>.Instance.UILast(new object[0]);
			}
                break;
            case "rate_close":
                {
                    Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                }
                break;
        }
	}
}
