/*
 * Drives the top bar: currency, energy, level, VIP labels and the level button's red marker. Init
 * registers three event handlers, then fills the labels by calling those same handlers with the
 * current GameData values, so startup and later events go through one update path. Destroy
 * unregisters the same three handlers. Clicks on the top-bar objects open payment, player info,
 * energy or settings states, or return to the previous UI state, depending on the object's name.
 */
using UnityEngine;

using jalriNor.Legion;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using System;

/// <summary>
/// 主界面上层状态相关逻辑 
/// </summary>
public class TopBarHolder : NGUICompHolder 
{
    TimeProvider.BgTimer energyTimer;
    UILabel timeLabel;


    bool isMainState = false;

    public TopBarHolder(string prefabName) : base(prefabName) { }
    /// <summary>
    /// With isMainState true, the back button's sprite becomes "bn_setting" right after the base
    /// constructor has built the holder, so the same button shows a settings icon.
    /// </summary>
    public TopBarHolder(string prefabName, Vector2 relativeOffset, Vector2 relativeSize,bool isMainState=false)
        : base(prefabName, relativeOffset, relativeSize)
    {
        this.isMainState = isMainState;
        if (isMainState)
        {
            UISprite mb = GetComponent<UISprite>("main_backpanel/main_backbutton");
            mb.spriteName = "bn_setting";
        }
    }

    public override void OnClick(GameObject go)
    {
        Debug.Log("dev--TopBarHolder--OnClick:" + go.name);
        switch (go.name)
        {
           case "main_framegold01":
                DoodleLegion.Instance.UINext<PaymentState>("item02");
                break;
           case "main_framemoney01":
                DoodleLegion.Instance.UINext<PaymentState>("item01");
               break;
           case "main_levelbutton":
               {
                   MyAdvertisementManager.OnShowBannerAds(false);
                   DoodleLegion.Instance.UINext<PlayerInfoState>();
               }
               break;
           // Both back-button names share one handler: on the state keyed "MainState" it opens
           // SettingState, and anywhere else it returns to the previous UI state.
           case "main_backbutton":
           case "main_backbutton1":
               if (DoodleLegion.Instance.UICurrent().Key().Equals("MainState"))
               {
                   DoodleLegion.Instance.UINext<SettingState>();
               }
               else
               {
                   DoodleLegion.Instance.UILast();
               }
               break;
            case "main_energy01":
                Debug.Log("dev--能量补充按钮==");
                    // 需要根据条件显示 

                if(!GameData.Instance.IsEnergyFull())
                DoodleLegion.Instance.UINext<EnergyState>();

                break;
           case "main_vip_icon":

               DoodleLegion.Instance.UINext<PlayerInfoState>(PlayerInfoState.PageInfo.Vip);
                break;
           default:
                break;
        }
	}

	public override void Init()
	{
        Debug.Log("!! TopBarHolder Init =====");
		base.Init();
		// Registration comes before the initial handler calls, and Destroy must unregister these
		// same delegates so that events stop reaching a destroyed holder.
		DoodleLegion.Instance.EventRegister<ItemInfo>(OnItemInfo);
		DoodleLegion.Instance.EventRegister<TimeProvider.BgTimer>(OnBgTimer);
        DoodleLegion.Instance.EventRegister<VipInfo>(OnVipInfo);

		OnItemInfo(GameData.Instance.GetItemInfo("item02"));
		OnItemInfo(GameData.Instance.GetItemInfo("item01"));
		OnItemInfo(GameData.Instance.GetItemInfo("item03"));

        OnVipInfo(GameData.Instance.GetCurrentVipInfo());
        Levelup levelup = GameData.Instance.GetCurrentLevelup();
        Levelup next_levelup = GameData.Instance.GetNextLevelup();
        GetComponent<UILabel>("main_level/main_levelpanel/main_levellabel").text = "等级" + levelup.level;
        GetComponent<UISprite>("main_level/main_progress").fillAmount = GameData.Instance.GetLevelupProgress();
        Global.ResetEnergyTimer();
	}

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        // The red marker is recomputed on every Reset: it is shown when either a daily challenge
        // or an achievement is available, and hidden otherwise.
        if (GameData.Instance.IsAvailableDailyChallenge()||GameData.Instance.IsAvailableAchievement())
        {
            GetComponent<UISprite>("main_level/main_levelred").enabled = true;
        }
        else
        {
            GetComponent<UISprite>("main_level/main_levelred").enabled = false;
        }
    }
	public override void Destroy()
	{
		base.Destroy();
		DoodleLegion.Instance.EventUnregister<ItemInfo>(OnItemInfo);
		DoodleLegion.Instance.EventUnregister<TimeProvider.BgTimer>(OnBgTimer);
        DoodleLegion.Instance.EventUnregister<VipInfo>(OnVipInfo);
	}

	private void OnItemInfo(ItemInfo itemInfo)
	{
		// Only the three known item IDs update a label; events for any other ID are ignored.
		string id = itemInfo.ID;
		if (id.Equals("item02"))
		{
            GetComponent<UILabel>("main_panelgold01/main_gold_num").text = itemInfo.GetCountStr();
		}
		else if (id.Equals("item01"))
		{
			GetComponent<UILabel>("main_panelmoney01/main_cash_num").text = itemInfo.GetCountStr();
		}
        else if (id.Equals("item03"))
        {
            // Energy shows count over limit, e.g. a count of 7 with a count_limit of 30 displays
            // "7/30".
            GetComponent<UILabel>("main_energy/main_energy").text = itemInfo.count + "/" + itemInfo.count_limit;
        }
    }

    private void OnBgTimer(TimeProvider.BgTimer bgTimer)
    {
        // Only the timer keyed "TIMER_ENERGY" is kept, and each new event replaces the stored one.
        if (bgTimer.key.Equals("TIMER_ENERGY"))
        {
            energyTimer = bgTimer;
        }
    }

    private void OnVipInfo(VipInfo vipInfo)
    {
        // Only the last character of the VIP name is shown, e.g. a name ending in "3" displays
        // "3". An empty name makes Substring receive -1 and throw.
        GetComponent<UILabel>("main_vip_level").text = vipInfo.name.Substring(vipInfo.name.Length - 1);
    }
}
