/*
 * Lists VIP levels with name and description, and marks the player's current level with a
 * different frame and gold text. Reset reads the current and next levels from GameData and
 * re-sorts the table 0.2 s later.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.UI;

/// <summary>
/// vip适配器
/// </summary>
public class VipInfoAdapter : AbsListAdapter<VipInfo>
{
    public Transform rootTrans;
    public UITable uiTable;

    public VipInfo currentVipInfo;
    public VipInfo nextVipInfo;

    private Color goldColor = new Color(1f, 0.6f, 0f);

    public override void ResetView(int index, GameObject view)
    {
        VipInfo info = GetItem(index);
        //名字   描述
        GetChild<UILabel>(view, "VIP_vip011").text = info.name;
        GetChild<UILabel>(view, "VIP_vip012").text = info.description;
        // Rows are matched by ID, so a row is highlighted only if its ID equals that of the level
        // read in the last Reset.
        if (info.ID == currentVipInfo.ID)
        {
            GetChild<UISprite>(view, "VIP_frame01").spriteName = "frame_08";
            GetChild<UILabel>(view, "VIP_vip011").color = goldColor;
            GetChild<UILabel>(view, "VIP_vip012").color = goldColor;
        }
        else
        {
            GetChild<UISprite>(view, "VIP_frame01").spriteName = "frame_11";
            GetChild<UILabel>(view, "VIP_vip011").color = Color.white;
            GetChild<UILabel>(view, "VIP_vip012").color = Color.white;
        }
    }

    public override void Reset()
    {
        // Read before base.Reset so rows drawn from then on compare against the fresh level.
        currentVipInfo = GameData.Instance.GetCurrentVipInfo();
        nextVipInfo = GameData.Instance.GetNextVipInfo();
        base.Reset();
        Handler.Instance.HandleDelay(() =>
        {
            uiTable.sorted = true;
            uiTable.repositionNow = true;
        }, 0.2f, true);
    }

    public override Transform GetTransform()
    {
        return rootTrans;
    }
}
