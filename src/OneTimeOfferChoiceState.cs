/*
 * Dialog opened by OneTimeOfferState's close button. Close and continue pop only this dialog and
 * return to the offer, while leave pops twice and also dismisses the offer beneath it.
 */
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;

public class OneTimeOfferChoiceState : AbsSniperDialogState
{
	NGUICompHolder uiHolder;
	public OneTimeOfferChoiceState ()
		: base()
	{
	}
	
	public override void Init ()
	{
		AddCompHolder(new NGUICompHolder("onetimeofferchoice_01panel"));
		
		uiHolder = GetCompHolder("onetimeofferchoice_01panel");
	}
	
	public override void Reset (params object[] messages)
	{
		base.Reset (messages);
	}
	
	public override void OnClick (UnityEngine.GameObject go)
	{
		base.OnClick (go);
		switch(go.name){
			case "onetimeofferchoice_01_close":
			case "onetimeofferchoice_01_continuebtn":
				Singleton<DoodleLegion>.Instance.UILast();
				break;
			case "onetimeofferchoice_01_leavebtn":
				Singleton<DoodleLegion>.Instance.UILast();
				Singleton<DoodleLegion>.Instance.UILast();
				break;
			default:
				break;
		}
	
	}
}
