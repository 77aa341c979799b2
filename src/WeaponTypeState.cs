/*
 * Runs the weapon category screen. Reset fills a limited-offer panel and a sale badge for each
 * category, and OnClick opens the weapon shop for category 1, 2 or 3, or the power-up or payment
 * screens. Once an offer is chosen, a frame update keeps its countdown label current, and any LTO
 * event rebuilds the screen. Input stays locked through NGUIManager from the start of Reset until
 * a 0.3 delay ends, when the guide check runs.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;

public class WeaponTypeState : AbsSniperPanelState
{
    private LtoInfo ltoInfo;

    private UILabel ltoTimeLabel;


    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("weapon_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));

        // The time label is looked up once, after the panel holder has been added, and Update
        // writes to it only after Reset picks an offer.
        ltoTimeLabel = GetCompHolder("weapon_01panel").GetComponent<UILabel>("weapon_01_weaponstyle05/weapon_01_time");

		Handler.Instance.AddUpdateAction (Update);

        DoodleLegion.Instance.EventRegister<LtoInfo>(OnLtoInfo);
    }

    public override void Destroy()
    {
        base.Destroy ();

		Handler.Instance.RemoveUpdateAction (Update);

        DoodleLegion.Instance.EventUnregister<LtoInfo>(OnLtoInfo);
    }

    private void Update()
    {
        if (ltoInfo != null && ltoTimeLabel != null)
        {
            ltoTimeLabel.text = ltoInfo.GetTimeStr();
        }
    }

    private void OnLtoInfo(LtoInfo ltoInfo)
    {
        this.Reset();
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);

	    // Locked here and unlocked only in the delayed callback below, so clicks are blocked
	    // during the 0.3 wait.
	    NGUIManager.Instance.IsLocked = true;

        GetCompHolder("main_topbar").Reset(messages);

        // Falls back to offerings without a weapon when the festival has no offers or the first
        // offer's weapon is already owned. Only the first entry of the chosen list is shown.
        var ltoInfos = FestivalManager.Instance.GetAvailableLtoInfos();
        if (ltoInfos == null || ltoInfos.Count == 0 || ltoInfos[0].IsWeaponOwned())
        {
            ltoInfos = GameData.Instance.GetOfferingLtoInfosWithoutWeapon();
        }

	    if (ltoInfos.Count > 0) {			
		    //根据当前创建的LTOInfo创建物品信息面板
			GetCompHolder("weapon_01panel").GetChild("weapon_01_weaponstyle05").SetActiveRecursively(true);

			// The chosen offer is stored for Update and initialised before its name, description
			// and icon are read.
			this.ltoInfo = ltoInfos[0];

			this.ltoInfo.Init();
			
			GetCompHolder("weapon_01panel").GetComponent<UILabel>("weapon_01_weaponstyle05/weapon_01_packgetitle01").text = ltoInfo.name;		
			GetCompHolder("weapon_01panel").GetComponent<UILabel>("weapon_01_weaponstyle05/weapon_01_details").text = ltoInfo.description;
			NGUIRes.SetSprite (GetCompHolder("weapon_01panel").GetComponent<UISprite>("weapon_01_weaponstyle05/weapon_01_packge01"), ltoInfo.icon);
	    } else {
			GetCompHolder("weapon_01panel").GetChild("weapon_01_weaponstyle05").SetActiveRecursively(false);
		}
		
		// Sale badges for types 1, 2 and 3 sit on styles 01, 02 and 04.
		if (GameData.Instance.IsSale(1)) {
			GetCompHolder("weapon_01panel").GetChild("weapon_01_weaponstyle01/weapon_01_panelsale01").SetActiveRecursively(true);
		} else {
			GetCompHolder("weapon_01panel").GetChild("weapon_01_weaponstyle01/weapon_01_panelsale01").SetActiveRecursively(false);
		}
		
		if (GameData.Instance.IsSale(2)) {
			GetCompHolder("weapon_01panel").GetChild("weapon_01_weaponstyle02/weapon_01_panelsale01").SetActiveRecursively(true);
		} else {
			GetCompHolder("weapon_01panel").GetChild("weapon_01_weaponstyle02/weapon_01_panelsale01").SetActiveRecursively(false);
		}
		
		if (GameData.Instance.IsSale(3)) {
			GetCompHolder("weapon_01panel").GetChild("weapon_01_weaponstyle04/weapon_01_panelsale01").SetActiveRecursively(true);
		} else {
			GetCompHolder("weapon_01panel").GetChild("weapon_01_weaponstyle04/weapon_01_panelsale01").SetActiveRecursively(false);
		}

        Handler.Instance.HandleDelay(() =>
        {
            NGUIManager.Instance.IsLocked = false;

            CheckGuideInfo();
        }, 0.3f);
    }
	
    public override void OnClick(GameObject go)
    {
		Debug.Log ("tomo--WeaponTypeState--OnClick:"+go.name);
		// For the power-ups button, the banner is hidden before base.OnClick runs and before
		// navigation.
		if (go.name.Equals("weapon_01_btn11")) {
			MyAdvertisementManager.OnShowBannerAds(false);
		}	
		
        base.OnClick(go);

        switch (go.name)
        {
            case "weapon_01_btn14":
                // Each category button hands WeaponSelectState the equipped weapon of type 1, 2 or
                // 3.
                DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetEquipedWeaponInfo(1));
                break;
            case "weapon_01_btn13":
                DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetEquipedWeaponInfo(2));
                break;
            case "weapon_01_btn12":
                DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetEquipedWeaponInfo(3));
                break;
            case "weapon_01_btn11":
                DoodleLegion.Instance.UINext<PowerUpsState>();
                break;
            case "weapon_01_btn10":
            case "weapon_goldbtn03":
                DoodleLegion.Instance.UINext<PaymentState>("Package");
                break;
        }

        // Every clicked name is logged, including names the switch does not handle.
        FlurryLogger.Instance.btn_Weapon(go.name);
    }

    public override void OnShowAds()
    {
    }

    public override void OnHideAds()
    {
    }
}
