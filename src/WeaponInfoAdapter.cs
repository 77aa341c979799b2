/*
 * Draws each weapon row in a shop list from its WeaponInfo and routes a tap to WeaponSelectState
 * with the row's index. Each row shows name, VIP badge, an equipped-or-owned corner tag, a sale
 * panel when IsLto is true, and a swapped button style for the row at selectedIndex. Reset
 * re-sorts and repositions the table 0.2 s later.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Unity;

/// <summary>
/// WeaponInfoAdapter
/// </summary>
public class WeaponInfoAdapter : AbsListAdapter<WeaponInfo>
{
	public int selectedIndex;

	public Transform rootTrans;
	public Transform scroll;
	public UITable uiTable;


	public override void ResetView (int index, GameObject view)
	{
		WeaponInfo info = GetItem(index);
        
		GetChild<UILabel>(view, "weaponshop_01_weaponname1").text = info.name;

        NGUIClick ngui = GetChild <NGUIClick>(view, "weaponshop_01_weapon01");
        // Cleared before adding OnClick, so a redrawn row keeps a single handler.
        ngui.ClearListener();
        ngui.obj = index;
        ngui.onClick += OnClick;
		//VIP
        GetChild<UIWidget>(view, "weaponshop_01_weapon01vip").enabled = info.IsVIP();
        GetChild<UIWidget>(view, "weaponshop_01_weapon01viptag").enabled = info.IsVIP();
		// The badge sprite name is built from the VIP number even for non-VIP rows, whose badge is
		// hidden; e.g. VIP 3 gives "im_vip_03".
		GetChild<UISprite>(view, "weaponshop_01_weapon01viptag").spriteName = "im_vip_0" + info.VIP;

        //角标
        if (info.IsEquiped())
        {
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = true;
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").enabled = true;
            GetChild<UILabel>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").text = "装备";
        }else if (info.IsOwned())
        {
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = true;
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").enabled = true;
            GetChild<UILabel>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").text = "拥有";
        }else{
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = false;
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").enabled = false;
		}
        // The sale panel and all its children are switched together with IsLto.
        if (info.IsLto())
        {
          GetChild<Transform>(view, "weaponshop_01_panelsale01").gameObject.SetActiveRecursively(true);
          
        }else
        {
          GetChild<Transform>(view, "weaponshop_01_panelsale01").gameObject.SetActiveRecursively(false);
        }
		UISprite icon = GetChild<UISprite>(view,"weaponshop_01_weapon01");
		UIImageButton btn = GetChild<UIImageButton>(view,"weaponshop_01_weapon01");
		UILabel namelbl = GetChild<UILabel>(view, "weaponshop_01_weaponname1");

        // VIP names are yellow whether or not the row is selected; only non-VIP names change,
        // white when selected and the text colour otherwise.
        if (index == selectedIndex)
		{
            icon.spriteName = "bar_deepred";
			btn.normalSprite = "bar_deepred";
			btn.pressedSprite = "bn_gray_03";
			btn.hoverSprite = "bn_gray_03";
            if (info.IsVIP())
            {
                namelbl.color = UIStyleManager.Instance.GetColor("Color_Yellow_02");
            }
            else
            {
                namelbl.color = Color.white;
            }
        }else
		{
            icon.spriteName = "bn_gray_03";
			btn.normalSprite = "bn_gray_03";
			btn.pressedSprite = "bar_deepred";
			btn.hoverSprite = "bar_deepred";
            if (info.IsVIP())
            {
                namelbl.color = UIStyleManager.Instance.GetColor("Color_Yellow_02");
            }
            else
            {
                namelbl.color = UIStyleManager.Instance.GetColor("Color_Text_01");
            }
        }
	}

	void OnClick (GameObject go, object obj)
	{
		WeaponSelectState state = (WeaponSelectState)NGUIManager.Instance.GetState ("WeaponSelectState");
		// obj holds the row index set in ResetView and is cast back to int.
		state.ResetView ((int)obj);
        SingletonScript<SoundManager>.Instance.PlayEffect("button");
	}

	public override void Reset ()
	{
        base.Reset();
        Handler.Instance.HandleDelay(() => 
        {
                    uiTable.sorted = true;
                    uiTable.repositionNow = true;
        }, 0.2f, true);
		 
	}

	public override Transform GetTransform ()
	{
		return rootTrans;
	}
}
