/*
 * Fills the daily bonus list, one row per day index. ResetView labels each row with its day number
 * and reward count and lets SetInfo set the reward icons. It then styles the row by its state from
 * Global.Instance.daily: available, VIP extra, rewarded, or other. The VIP row is the last
 * rewarded day while the VIP_REWARDED preference is unset, and it shows the current VIP tier's
 * extra item and count. Index 6 gets extra handling for a weapon reward and a second gift icon.
 */
using jalriNor;
using jalriNor.Achievements;
using UnityEngine;
using jalriNor.Excel;
using System;
using jalriNor.UI;
using jalriNor.Unity;
using Cs = jalriNor.Cs;

public class DailyRewardAdapter : AbsListAdapter<DailyRewardInfo>
{
    /// <summary>
    /// Rebuilds rows through the base adapter, then reads the current VIP tier and its extra item.
    /// </summary>
    public override void Reset()
    {
        base.Reset();

        VipInfo info = GameData.Instance.GetCurrentVipInfo();
        ItemInfo itemInfo = GameData.Instance.GetItemInfo(info.daily_extra_id);
    }

    public override void ResetView(int index, GameObject view)
    {
        DailyRewardInfo info = GetItem(index);
        ItemInfo itemInfo = GameData.Instance.GetItemInfo(info.GetRewardId());
        // The day label is one-based: index 0 shows day 1.
        GetChild<UILabel>(view, "dailybonus_01_day1").text = "星期 " + (index + 1);
        // The count is formatted through ItemInfo.GetStr; the VIP branch overwrites it with the
        // raw count.
        GetChild<UILabel>(view, "dailybonus_01_nub1").text = ItemInfo.GetStr(info.GetRewardCount());

        // State is looked up by row index, so item order must match the daily tracker's day order.
        AbsDaily.DailyState dailyState = Global.Instance.daily.GetDailyState(index);
        // Runs before the state branches so they can override its icons and text.
        SetInfo(view, info, itemInfo, index);
        // Available: claim button and highlight frame on, gold shop frame and yellow count
        // background, with the label colors swapped relative to the rewarded and other states.
        if (dailyState == AbsDaily.DailyState.Available)
        {
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_done")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_claim")).enabled = true;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_claimbtn91")).enabled = true;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame02")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame03")).enabled = true;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame04")).enabled = false;
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_frame01"), "UI/2_all_01.frame_buckgoldshop_02");
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_nub1bg"), "UI/2_all_01.bn_yellow_01_P");

            GetChild<UILabel>(view, "dailybonus_01_day1").color = UIStyleManager.Instance.GetColor("Color_Text_02");
            GetChild<UILabel>(view, "dailybonus_01_nub1").color = UIStyleManager.Instance.GetColor("Color_Text_01");
        }
        else if (Global.Instance.daily.GetLastRewardedDay() == index && !Cs.Singleton<GameContext>.Instance.GetKvPref("VIP_REWARDED", false))
        {
            // This branch is checked before Rewarded, so the last rewarded day becomes the VIP
            // claim row until VIP_REWARDED is set. For example, after claiming index 2, row 2
            // shows the VIP extra instead of the done mark.
            GetChild<UILabel>(view, "dailybonus_01_day1").text = "VIP";
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_done")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_claim")).enabled = true;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_claimbtn91")).enabled = true;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame02")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame03")).enabled = true;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame04")).enabled = false;

            var vipInfo = GameData.Instance.GetCurrentVipInfo();
            // A player with zero VIP points gets a join prompt instead of a claim label.
            if (vipInfo.vip_point == 0)
            {
                GetChild<UILabel>(view, "dailybonus_01_claim").text = "加入 VIP";
            }
            else
            {
                GetChild<UILabel>(view, "dailybonus_01_claim").text = "认领";
            }
            string iconName = GameData.Instance.GetItemInfo(vipInfo.daily_extra_id).icon;
            int count = vipInfo.daily_extra_count;

            GetChild<UILabel>(view, "dailybonus_01_nub1").text = count.ToString();
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_gifticon01"), iconName);
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_goldicon1"), iconName);
            // Index 6 also has a second gift icon, which gets the VIP item icon as well.
            if (index == 6)
                NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_gifticon02"), iconName);
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_frame01"), "UI/2_all_01.frame_buckgoldshop_02");
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_nub1bg"), "UI/2_all_01.bn_yellow_01_P");
            GetChild<UILabel>(view, "dailybonus_01_day1").color = UIStyleManager.Instance.GetColor("Color_Text_02");
            GetChild<UILabel>(view, "dailybonus_01_nub1").color = UIStyleManager.Instance.GetColor("Color_Text_01");
        }
        else if (dailyState == AbsDaily.DailyState.Rewarded)
        {
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_done")).enabled = true;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_claim")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_claimbtn91")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame02")).enabled = true;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame03")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame04")).enabled = true;
            // Rewarded: done mark and frames 02 and 04 on, plain mission frame and background.
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_frame01"), "UI/2_all_01.frame_mission_01");
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_nub1bg"), "UI/2_all_01.bar_mission_01_di");
            GetChild<UILabel>(view, "dailybonus_01_day1").color = UIStyleManager.Instance.GetColor("Color_Text_01");
            GetChild<UILabel>(view, "dailybonus_01_nub1").color = UIStyleManager.Instance.GetColor("Color_Text_02");
        }
        else
        {
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_done")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_claim")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_claimbtn91")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame02")).enabled = true;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame03")).enabled = false;
            ((UIWidget)GetChild<UIWidget>(view, "dailybonus_01_frame04")).enabled = false;
            // Any other state: no claim button, no done mark, only frame 02 shown.
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_frame01"), "UI/2_all_01.frame_mission_01");
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_nub1bg"), "UI/2_all_01.bar_mission_01_di");
            GetChild<UILabel>(view, "dailybonus_01_day1").color = UIStyleManager.Instance.GetColor("Color_Text_01");
            GetChild<UILabel>(view, "dailybonus_01_nub1").color = UIStyleManager.Instance.GetColor("Color_Text_02");
        }
    }

    /// <summary>
    /// For index 6 with a reward id containing "Weapon", the large gift icon replaces the small one
    /// and the count label shows a fixed weapon name instead of a number, then the method returns
    /// early. Otherwise the small gift icon gets the reward icon and, at index 6, the large one is
    /// hidden.
    /// </summary>
    private void SetInfo(GameObject view, DailyRewardInfo item, ItemInfo ii, int index)
    {
        if (index == 6 && item.GetRewardId().Contains("Weapon"))
        {
            ((UIWidget)GetChild<UISprite>(view, "dailybonus_01_gifticon01")).enabled = false;
            ((UIWidget)GetChild<UISprite>(view, "dailybonus_01_gifticon02")).enabled = true;
            ((UIWidget)GetChild<UISprite>(view, "dailybonus_01_goldicon1")).enabled = false;
            ((UIWidget)GetChild<UILabel>(view, "dailybonus_01_nub1")).enabled = true;
            GetChild<UILabel>(view, "dailybonus_01_nub1").text = "Sniper Rifle SVD";
            NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_gifticon02"), item.GetRewardIcon());
            return;
        }
        ((UIWidget)GetChild<UISprite>(view, "dailybonus_01_gifticon01")).enabled = true;

        if (index == 6)
            ((UIWidget)GetChild<UISprite>(view, "dailybonus_01_gifticon02")).enabled = false;

        ((UIWidget)GetChild<UISprite>(view, "dailybonus_01_goldicon1")).enabled = true;
        ((UIWidget)GetChild<UILabel>(view, "dailybonus_01_nub1")).enabled = true;
        NGUIRes.SetSprite(GetChild<UISprite>(view, "dailybonus_01_gifticon01"), item.GetRewardIcon());
        ((UIWidget)GetChild<UISprite>(view, "dailybonus_01_goldicon1")).enabled = false;
    }
}
