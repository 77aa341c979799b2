/*
 * Binds achievement rows in a list built on AbsListAdapter. Reset orders Items, runs the base
 * reset, then schedules a table reposition and panel alpha changes on the shared Handler.
 * ResetView binds one AchievementInfo per row, reading progress from GameContext key prefs named
 * by its expression and the reward icon from GameData.
 */
using UnityEngine;


using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

using jalriNor;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Cs;

public class AchievementAdapter : AbsListAdapter<AchievementInfo> {

    public Transform rootTrans;

    public UITable uiTable;

    /// <summary>
    /// Any exception while binding, such as a failing int.Parse or a missing reward, is caught and
    /// deactivates the whole row view.
    /// </summary>
    public override void ResetView(int index, GameObject view) {
        try {
            var item = GetItem(index);
            ItemInfo reward = GameData.Instance.GetItemInfo(item.reward_id);

            string progressPrefix = !item.IsDone() ? "[ffa200]" : "[c0c0c0]";

            // The current value uses the first context key and the target uses the second
            // expression value. With 3 stored and "10" there, the label shows 3, then "[-]/10"
            // after the NGUI color markup, and the bar fills to 0.3.
            var curV = GameContext.Instance.GetKvPref<int>(item.expression.gameContextKeys[0]);
            var max = int.Parse(item.expression.values[1]);

            GetChild<UILabel>(view, "achieve_achievement1").text = item.name;
            GetChild<UILabel>(view, "achieve_details01").text = item.description;
            GetChild<UILabel>(view, "achieve_levellabel").text = progressPrefix + curV + "[-]/" + max;
            GetChild<UISprite>(view, "achieve_progress").fillAmount = curV * 1f / max;
            GetChild<UISprite>(view, "achieve_progress").color = item.is_rewarded ? Color.gray : Color.white;
            var achieveIcon = GetChild<UISprite>(view, "achieve_icon");
            var achieveNub = GetChild<UILabel>(view, "achieve_nub");
            var achieveGoldbtn = GetChild<UISprite>(view, "achieve_goldbtn03");
            var achieveAchieved = GetChild<UIWidget>(view, "achieve_rewarded");
            var btn = GetChild<UIImageButton>(view, "achieve_goldbtn03");
            var nguiClick = GetChild<NGUIClick>(view, "achieve_goldbtn03");
            nguiClick.obj = item;
            achieveNub.text = item.reward_count.ToString();

            NGUIRes.SetSprite(achieveIcon, reward.icon);

            // Claimed rows show only the rewarded marker. Done but unclaimed rows add the claim
            // button to the icon and count. Unfinished rows show the icon and count only.
            if (item.is_rewarded) {
                achieveIcon.enabled = false;
                achieveNub.enabled = false;
                achieveGoldbtn.enabled = false;
                achieveAchieved.enabled = true;
            } else if (item.IsDone()) {
                achieveIcon.enabled = true;
                achieveNub.enabled = true;
                achieveGoldbtn.enabled = true;
                achieveAchieved.enabled = false;
            } else {
                achieveIcon.enabled = true;
                achieveNub.enabled = true;
                achieveGoldbtn.enabled = false;
                achieveAchieved.enabled = false;
            }

            if (index % 2 == 0) {
                GetChild<UISprite>(view, "achieve_frame01").spriteName = "bar_gray_01";
            } else {
                GetChild<UISprite>(view, "achieve_frame01").spriteName = "bar_deepgray";
            }
        } catch (System.Exception) {
            view.SetActiveRecursively(false);
        }
    }

    public override void Reset() {
        // Unrewarded rows come before rewarded ones, because false sorts first. Next, done rows
        // come before unfinished ones through the negated IsDone, then rows sort by ascending id.
        // So a claimable row sits above an unfinished one, and claimed rows sink to the bottom.
        Items.Sort((a, b) => {
            int i = 1;
            i = a.is_rewarded.CompareTo(b.is_rewarded);
            if (i == 0) {
                i = (!a.IsDone()).CompareTo(!b.IsDone());
            }
            if (i == 0) {
                i = a.id.CompareTo(b.id);
            }
            return i;
        });
        base.Reset();
        // The table reposition and the 0.9 alpha run 0.2 s after the base reset, and alpha returns
        // to 1 at 0.3 s.
        SingletonScript<Handler>.Instance.HandleDelay(() => {
            uiTable.sorted = true;
            uiTable.repositionNow = true;
            GetComponent<UIPanel>().alpha = 0.9f;
        }, 0.2f);
        SingletonScript<Handler>.Instance.HandleDelay(() => {
            GetComponent<UIPanel>().alpha = 1f;
        }, 0.3f);
    }

    public override Transform GetTransform() {
        return rootTrans;
    }
}
