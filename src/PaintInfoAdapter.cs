/*
 * Draws each paint row in a selection list from its PaintInfo and item data, and routes a tap on a
 * row to PaintSelectState with that row's index. Rows show an icon, a corner tag for installed or
 * held paints, and a swapped button style for the row at selectedIndex. Reset re-sorts and
 * repositions the table 0.2 s later.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

public class PaintInfoAdapter : AbsListAdapter<PaintInfo>
{
	public int selectedIndex;
	
	public Transform rootTrans;
	public Transform scroll;
	public UITable uiTable;
	
	
	public override void ResetView (int index, GameObject view)
	{
		PaintInfo info = GetItem(index);
		ItemInfo itemInfo = GameData.Instance.GetItemInfo(info.ID);
		
		GetChild<UILabel>(view, "weaponshop_01_weaponname1").text = "";
            
			
		NGUIClick ngui = GetChild<NGUIClick>(view, "weaponshop_01_weapon01");
		// Listeners are cleared before OnClick is added, so redrawing a reused row does not stack
		// handlers.
		ngui.ClearListener();
		ngui.obj = index;
		ngui.onClick += OnClick;

		// Replace swaps every "_2" in the icon name for "_1", e.g. "paint_2" becomes "paint_1".
		NGUIRes.SetSprite(GetChild<UISprite>(view, "weaponshop_01_weapon01icon"), GameData.Instance.GetItemInfo(info.ID).icon.Replace("_2", "_1"));
		
		//角标
		if (info.install) {
			view.GetChild("weaponshop_01_corner01").SetActiveRecursively(true);
			GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = true;
			GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").enabled = true;
			GetChild<UILabel>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").text = "已装";
		}else{
			view.GetChild("weaponshop_01_corner01").SetActiveRecursively(true);
			GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = true;
			GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").enabled = true;
			// When not installed, the corner shows GetInfoShort only if at least one of the item
			// is held; with a count of 0 the whole corner is switched off.
			if (itemInfo.count > 0) {
				GetChild<UILabel>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").text = info.GetInfoShort();
			}else {
				view.GetChild("weaponshop_01_corner01").SetActiveRecursively(false);
			}
		}
		GetChild<Transform>(view,"weaponshop_01_panelsale01").gameObject.SetActiveRecursively(false);
		
		UISprite icon = GetChild<UISprite>(view,"weaponshop_01_weapon01");
		UIImageButton btn = GetChild<UIImageButton>(view,"weaponshop_01_weapon01");
		UILabel namelbl = GetChild<UILabel>(view, "weaponshop_01_weaponname1");
		
		// The selected row has the deep red sprite at rest and gray on press or hover; every other
		// row has them the other way round.
		if (index == selectedIndex) {
			icon.spriteName = "bar_deepred";
			btn.normalSprite = "bar_deepred";
			btn.pressedSprite = "bn_gray_03";
			btn.hoverSprite = "bn_gray_03";
			namelbl.color = Color.white;
		}else {
			icon.spriteName = "bn_gray_03";
			btn.normalSprite = "bn_gray_03";
			btn.pressedSprite = "bar_deepred";
			btn.hoverSprite = "bar_deepred";
			namelbl.color = UIStyleManager.Instance.GetColor("Color_Text_01");
		}
	}
	
	void OnClick(GameObject go, object obj)
	{
		PaintSelectState state = (PaintSelectState)NGUIManager.Instance.GetState("PaintSelectState");
		// obj holds the row index set in ResetView.
		state.ResetView((int)obj);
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
