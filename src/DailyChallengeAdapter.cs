/*
 * Fills rows of a daily challenge list and orders them. ResetView measures progress as a stored
 * counter minus the challenge's starting value and shows it against the target, with an orange or
 * grey tag. It also picks which of the icon, count, claim button and rewarded badge are visible.
 * Reset sorts the items before the base reset, then re-lays out the table after short delays.
 */
using jalriNor;
using jalriNor.Achievements;
using UnityEngine;
using jalriNor.Excel;
using System;
using jalriNor.UI;
using jalriNor.Unity;
using Cs = jalriNor.Cs;

public class DailyChallengeAdapter : AbsListAdapter<DailyChallengeInfo>
{
    /// <summary>
    /// Returned by GetTransform as the list root.
    /// </summary>
    public Transform rootTrans;
    public UITable uiTable;

    public override void ResetView(int index, GameObject view)
    {
        DailyChallengeInfo info = GetItem(index);
        ItemInfo itemInfo = GameData.Instance.GetItemInfo(info.reward_id);

        // NGUI color tag for the progress number: orange while not done, grey once done.
        string bbcodeStart = (!info.IsDone() ? "[ffa200]" : "[c0c0c0]");
        // Progress since the challenge started. For example, a stored count of 17 with init_value
        // 12 gives 5; against a target of 10 the label reads 5/10 and the bar fills 0.5.
        int oldValue = Cs.Singleton<GameContext>.Instance.GetKvPref<int>(info.target_key) - info.init_value;
        int newValue = info.target_value;

        GetChild<UILabel>(view, "achieve_achievement1").text = info.name;
        GetChild<UILabel>(view, "achieve_details01").text = info.description;
        // A zero target would divide by zero, so it is shown as complete, 1/1.
        if (newValue == 0)
        {
            GetChild<UILabel>(view, "achieve_levellabel").text = bbcodeStart + "1[-]/1";
            GetChild<UISprite>(view, "achieve_progress").fillAmount = 1;
        }
        else
        {
            GetChild<UILabel>(view, "achieve_levellabel").text = bbcodeStart + oldValue + "[-]/" + newValue;
            GetChild<UISprite>(view, "achieve_progress").fillAmount = oldValue * 1f / newValue;
        }

        GetChild<UISprite>(view, "achieve_progress").color = (info.is_rewarded ? Color.gray : Color.white);

        UISprite iconSprite = GetChild<UISprite>(view, "achieve_icon");
        UILabel countLabel = GetChild<UILabel>(view, "achieve_nub");
        UISprite claimSprite = GetChild<UISprite>(view, "achieve_goldbtn03");
        UIWidget rewardedSprite = GetChild<UIWidget>(view, "achieve_rewarded");

        UIImageButton claimBtn = GetChild<UIImageButton>(view, "achieve_goldbtn03");

        NGUIClick claimClick = GetChild<NGUIClick>(view, "achieve_goldbtn03");
        // The claim click recovers the challenge through this field.
        claimClick.obj = info;

        NGUIRes.SetSprite(iconSprite, itemInfo.icon);
        countLabel.text = info.reward_count.ToString();

        // Rewarded rows show only the badge. Rows that reached the target (oldValue >= newValue)
        // show the claim button. Rows in progress hide both.
        if (info.is_rewarded)
        {
            iconSprite.enabled = false;
            countLabel.enabled = false;
            claimSprite.enabled = false;
            rewardedSprite.enabled = true;
        }
        else if (oldValue >= newValue)
        {
            iconSprite.enabled = true;
            countLabel.enabled = true;
            claimSprite.enabled = true;
            rewardedSprite.enabled = false;
        }
        else
        {
            iconSprite.enabled = true;
            countLabel.enabled = true;
            claimSprite.enabled = false;
            rewardedSprite.enabled = false;
        }

        // Even and odd rows alternate background sprites.
        if (index % 2 == 0)
        {
            GetChild<UISprite>(view, "achieve_frame01").spriteName = "bar_gray_01";
        }
        else
        {
            GetChild<UISprite>(view, "achieve_frame01").spriteName = "bar_deepgray";
        }
    }

    public override void Reset()
    {
        // Unrewarded rows come first (false sorts before true), then done before not done, then by
        // id, so completed unclaimed challenges rise to the top.
        Items.Sort((DailyChallengeInfo a, DailyChallengeInfo b) =>
        {
            int result = 1;

			result = a.is_rewarded.CompareTo(b.is_rewarded);
			if (result == 0)
			{
				result = (!a.IsDone()).CompareTo(!b.IsDone());
			}
			if (result == 0)
			{
				result = a.id.CompareTo(b.id);
			}
            return result;
        });
        base.Reset();
        // Repositions the table 0.2 s after the base reset and dips the panel alpha to 0.9; the
        // second step restores full alpha at 0.3 s.
        Handler.Instance.HandleDelay(() =>
        {
            uiTable.sorted = true;
            uiTable.repositionNow = true;
            GetComponent<UIPanel>().alpha = 0.9f;
        }, 0.2f, true);
        Handler.Instance.HandleDelay(() =>
        {
            GetComponent<UIPanel>().alpha = 1f;
        }, 0.3f, true);
    }

    public override Transform GetTransform()
    {
        return rootTrans;
    }
}
