/*
 * Shows a dialog about the paint tied to a weapon: Reset looks up that paint from the WeaponInfo
 * passed first and shows its item icon. Clicks close the dialog, close it and open paint selection
 * for the same weapon, or close it and clear the paint's recharge flag.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.UI;
using jalriNor.Unity;

/// <summary>
/// 瞄具耗光提示状态类
/// </summary>
public class RechargeState : AbsSniperDialogState
{
    public WeaponInfo weaponInfo;
    public PaintInfo paintInfo;

    public RechargeState() { }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("recharge_01panel", new Vector2(0.5f, 0.52f), Vector2.one));
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        // messages[0] must be a WeaponInfo; paintInfo is derived from its ID and is the record the
        // later button updates.
        weaponInfo = (WeaponInfo)messages[0];
        paintInfo = GameData.Instance.GetPaintInfoByWeapon(weaponInfo.ID);
        NGUIRes.SetSprite(GetCompHolder("recharge_01panel").GetComponent<UISprite>("recharge_01_panel01/recharge_recommend02"), GameData.Instance.GetItemInfo(paintInfo.ID).icon);
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        switch (go.name)
        {
            case "recharge_01_close":
                DoodleLegion.Instance.UILast();
                break;
            case "recharge_01_rechargebtn":
                DoodleLegion.Instance.UILast();
                DoodleLegion.Instance.UINext<PaintSelectState>(weaponInfo);
                break;
            case "recharge_01_laterbtn":
                DoodleLegion.Instance.UILast();
                // Clearing the flag is saved through GameData.Update so the change is kept beyond
                // this dialog.
                paintInfo.recharge = false;
                GameData.Instance.Update(paintInfo);
                break;
        }
    }
}
