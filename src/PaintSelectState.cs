/*
 * Lets the player browse the paints for one weapon, preview each on the gun, and buy, install,
 * uninstall or toggle recharge for the selected one. Reset takes the weapon, and optionally a
 * paint list, picks the starting index and calls ResetView. ResetView then pushes the current
 * paint into the scroll adapter, the info panel and the action buttons. OnClick reads the
 * selection back from the PaintInfoAdapter and changes the paint through its own methods or
 * GameData. It then calls Reset again with a freshly loaded list so the view shows the new state.
 * The adapter's selectedIndex is the selection state these paths share.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;
using jalriNor.Excel;
using jalriNor.Legion.UI;
using jalriNor.Legion.Routers.Common;

public class PaintSelectState : AbsSniperPanelState
{
	/// <summary>
	/// Holder for the main paint panel, kept as a field because the delayed scroll in ResetView and
	/// OnClick both reach the adapter through it.
	/// </summary>
	private NGUICompHolder compHolder;

    private WeaponInfo weaponInfo;
    private PaintInfo paintInfo;
	/// <summary>
	/// The paints shown, in adapter order; every index used by ResetView and the arrow buttons
	/// refers to this list, so Reset must have set it before either runs.
	/// </summary>
	private List<PaintInfo> paintInfos;
    /// <summary>
    /// Index driven by the arrow buttons; each press steps from the adapter's selectedIndex.
    /// </summary>
    private int paintIndex = 0;

	public PaintSelectState()
	{
	}
	
	/// <summary>
	/// The string names given to these holders are the keys later passed to GetCompHolder, so they
	/// must match.
	/// </summary>
	public override void Init()
	{
		compHolder = new NGUICompHolder("paintshop_01panel", new Vector2(0.5f, 0.5f), new Vector2(1f, 1f));
		AddCompHolder(compHolder);
		
		AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), new Vector2(1f, 1f), false));
		AddCompHolder(new WeaponDetailHolder(GetType(), "main_weapon_detail", new Vector2(0.13f, 0.5f), new Vector2(0.78f, 1f)));
		
		AddCompHolder(new WeaponTextureHolder("weapontexturepanel", new Vector2(0.63f, 0.53f), new Vector3(0.76f, 0.76f, 1f), true));
	}

	/// <summary>
	/// Accepts [weapon] to load that weapon's paints from GameData, or [weapon, paints] to use a
	/// list the caller supplies; any other message count keeps the weapon and list from the
	/// previous call.
	/// </summary>
	public override void Reset (params object[] messages)
    {
        base.Reset (messages);

        if (messages.Length == 1)
        {
            weaponInfo = (WeaponInfo)messages[0];

            paintInfos = GameData.Instance.GetPaintInfos(weaponInfo.ID);
        }
        else if (messages.Length == 2)
        {
            weaponInfo = (WeaponInfo)messages[0];

            paintInfos = (List<PaintInfo>)messages[1];
        }

        ((WeaponDetailHolder)GetCompHolder("main_weapon_detail")).Reset(weaponInfo, string.Empty, false, true, true);        

        // The adapter's selectedIndex is read here before ResetView assigns it, so it still holds
        // the selection from the last time this panel was shown.
        PaintInfoAdapter pia = GetCompHolder("paintshop_01panel").go.GetComponent<PaintInfoAdapter>();
        // If several paints are flagged as installed, the last one wins. If none is, selectedIndex
        // keeps whatever value the adapter already held, or 0 when that value is past the list.
        if (pia.selectedIndex >= paintInfos.Count)
        {
            pia.selectedIndex = 0;
        }
        for(int i=0;i<paintInfos.Count;i++)
        {
            PaintInfo pi = paintInfos[i];
            if (pi.install)
            {
                pia.selectedIndex = i;
            }
        }

        // ResetView writes this index back into the adapter and rebuilds it, so the choice made
        // above becomes the displayed selection.
        ResetView(pia.selectedIndex);

        // The camera switches to free rotation only when the weapon camera object exists;
        // otherwise GunCamera keeps its previous target.
        if (WeaponDetailHolder.sWeaponCameraGo != null)
        {
            SingletonScript<GunCamera>.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.Find("Rotate_Camera").GetChild(0);
            SingletonScript<GunCamera>.Instance.rotate = true;
        }
    }

    /// <summary>
    /// Shows paintInfos[index]: previews it on the weapon model, rebuilds the adapter with that
    /// index selected, fills the info panel and picks one button layout. index must lie within
    /// paintInfos; the arrow handler clamps it before calling.
    /// </summary>
    public void ResetView(int index)
    {
        paintInfo = paintInfos[index];

        // The preview is applied on every selection, whether or not the paint is owned.
        WeaponDetailHolder.sWeaponGo.GetComponent<AbsGun>().ResetPaintTemp(paintInfo.ID);

        PaintInfoAdapter pia = GetCompHolder("paintshop_01panel").go.GetComponent<PaintInfoAdapter>();
        pia.selectedIndex = index;
        pia.Items = paintInfos;
        pia.Reset();
     
        ResetPaintInfo(GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_info"), paintInfo);

        GameObject buyGo = GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_buy");
        GameObject installGo = GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_install");
        GameObject uninstallGo = GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_uninstall");
        GameObject rechargeGo = GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_recharge");
        GameObject infoGo = GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_info");

        // Ownership comes from the inventory count, where a count above 0 means owned. Owned and
        // installed shows only the recharge group, owned but not installed shows install plus
        // info, and not owned shows buy plus info. The uninstall group is hidden in every case.
        ItemInfo itemInfo = GameData.Instance.GetItemInfo(paintInfo.ID);
        if (itemInfo.count > 0)
        {
            if (paintInfo.install)
            {
                buyGo.SetActiveRecursively(false);
                installGo.SetActiveRecursively(false);
                uninstallGo.SetActiveRecursively(false);
                rechargeGo.SetActiveRecursively(true);
                infoGo.SetActiveRecursively(false);

                UISwitcher us = GetCompHolder("paintshop_01panel").GetComponent<UISwitcher>("_UI/SwitchRecharge");
                int switchNub;
                // Switcher state 0 is used when recharge is on, 1 when it is off.
                if (paintInfo.recharge)
                {
                    switchNub = 0;
                }
                else
                {
                    switchNub = 1;
                }
                us.Switch(switchNub);

                rechargeGo.GetChild<UILabel>("paintshop_01_recharge02").text = paintInfo.GetInfo();

                // The price text is the amount, and the icon belongs to the item the price is paid
                // in, looked up through itemInfo.price.
                rechargeGo.GetChild<UILabel>("paintshop_01_price").text = itemInfo.price_count.ToString();

                NGUIRes.SetSprite(rechargeGo.GetChild<UISprite>("paintshop_01_price_icon"), GameData.Instance.GetItemInfo(itemInfo.price).icon);
            }
            else
            {
                buyGo.SetActiveRecursively(false);
                installGo.SetActiveRecursively(true);
                uninstallGo.SetActiveRecursively(false);
                rechargeGo.SetActiveRecursively(false);
                infoGo.SetActiveRecursively(true);
            }
        }
        else
        {
            buyGo.SetActiveRecursively(true);
            installGo.SetActiveRecursively(false);
            uninstallGo.SetActiveRecursively(false);
            rechargeGo.SetActiveRecursively(false);
            infoGo.SetActiveRecursively(true);

            buyGo.GetChild<UILabel>("paintshop_01_buy01").text = itemInfo.price_count.ToString();
            NGUIRes.SetSprite(buyGo.GetChild<UISprite>("paintshop_01_price_icon"), GameData.Instance.GetItemInfo(itemInfo.price).icon);
        }

        // Deferred through the Handler with a 1f delay, then the scroll target is set to index
        // times the first view's width, negated. For example, index 2 with 200-wide items gives x
        // = -400. Every item is taken to be as wide as Views[0].
        SingletonScript<Handler>.Instance.HandleDelay(delegate()
        {
            int widgetWidth = compHolder.go.GetComponent<PaintInfoAdapter>().Views[0].GetComponent<UIWidget>().width;
            // Nothing scrolls when no SpringPanel is found on the scroll object.
            if (compHolder.GetComponent<SpringPanel>("paintshop_01_panel01/scroll") != null)
            {
                compHolder.GetComponent<SpringPanel>("paintshop_01_panel01/scroll").target.x = index * -widgetWidth;
                compHolder.GetComponent<SpringPanel>("paintshop_01_panel01/scroll").enabled = true;
            }
        }, 1f, true);
    }

    /// <summary>
    /// Fills the info panel with the paint's two part icons, its item name, its short text and its
    /// two part values; both value labels are always given the green style colour.
    /// </summary>
    private void ResetPaintInfo(GameObject view, PaintInfo paintInfo)
    {
        PaintInfo currentPI = GameData.Instance.GetPaintInfoByWeapon(paintInfo.weapon_id);

        NGUIRes.SetSprite(view.GetChild<UISprite>("main_icon2"), paintInfo.GetPartIcon1());
        NGUIRes.SetSprite(view.GetChild<UISprite>("main_icon3"), paintInfo.GetPartIcon2());
        view.GetChild<UILabel>("main_title0").text = GameData.Instance.GetItemInfo(paintInfo.ID).name;
        view.GetChild<UILabel>("main_title1").text = paintInfo.GetInfoShort2();
        view.GetChild<UILabel>("main_title2").text = paintInfo.GetPartValue1().ToString();
        view.GetChild<UILabel>("main_title3").text = paintInfo.GetPartValue2().ToString();

            view.GetChild<UILabel>("main_title2").color = UIStyleManager.Instance.GetColor("Color_Green_01");
            view.GetChild<UILabel>("main_title3").color = UIStyleManager.Instance.GetColor("Color_Green_01");
    }

    /// <summary>
    /// The buy, install and recharge cases act on the paint the adapter has selected, not on the
    /// paintInfo field; the arrow cases ignore it.
    /// </summary>
    public override void OnClick (GameObject go)
    {
        base.OnClick (go);

        PaintInfoAdapter pia = compHolder.go.GetComponent<PaintInfoAdapter>();
        PaintInfo paintInfo = pia.GetItem(pia.selectedIndex);
        
        switch (go.name)
        {
        case "paintshop_01_arrow01":
            paintIndex = pia.selectedIndex + 1;
            // Clamped to 0..Count-1, so next on the last paint stays put: with 4 paints and
            // selectedIndex 3, 3+1=4 clamps to 3.
            paintIndex = Mathf.Max(0, Mathf.Min(paintInfos.Count-1, paintIndex));
            ResetView(paintIndex);
            break;
		case "paintshop_01_arrow02":
            paintIndex = pia.selectedIndex - 1;
            // The same clamp applies going back, so from index 0, -1 becomes 0.
            paintIndex = Mathf.Max(0, Mathf.Min(paintInfos.Count-1, paintIndex));
            ResetView(paintIndex);
            break;
        case "paintshop_01_buybtn01":
                // On success the paint is installed at once and the list is reloaded from
                // GameData, so the installed-paint scan in Reset can move the selection to it. On
                // failure the payment screen opens for the paint's price item.
                if(GameData.Instance.BuyItemInfoPack(paintInfo.ID, 5))
                 {
                    paintInfo.Install();

                    Reset(weaponInfo, GameData.Instance.GetPaintInfos(weaponInfo.ID));

                    Singleton<FlurryLogger>.Instance.Paint_Buy(paintInfo.ID);
                 }
                 else        
                 {
                 ItemInfo itemInfo = GameData.Instance.GetItemInfo(paintInfo.ID);

                Singleton<DoodleLegion>.Instance.UINext<PaymentState>(itemInfo.price);
                 }
            break;
        case "paintshop_01_installbtn01":
        // Install and uninstall share one case: the action follows the paint's current install
        // flag, then the reload brings the buttons up to date.
        case "paintshop_01_uninstallbtn01":
            if (!paintInfo.install)
            {
                paintInfo.Install();
            }
            else
            {
                paintInfo.Uninstall();
            }

            Reset(weaponInfo, GameData.Instance.GetPaintInfos(weaponInfo.ID));
            break;
        case "paintshop_01_rechargebtn01":
            // Flips recharge, saves it through GameData.Update and reloads, so the switcher in
            // ResetView shows the new state; the logger call runs in either direction.
            paintInfo.recharge = !paintInfo.recharge;
            GameData.Instance.Update(paintInfo);

            Reset(weaponInfo, GameData.Instance.GetPaintInfos(weaponInfo.ID));

            Singleton<FlurryLogger>.Instance.Paint_Refill(paintInfo.ID);
            break;
        }
    }

    /// <summary>
    /// No ad handling for this panel.
    /// </summary>
    public override void OnShowAds ()
    {
    }
    
    public override void OnHideAds ()
    {
    }
}
