/*
 * Runs the weapon shop screen for one weapon category. It keeps the category number, the list of
 * weapons in that category and the index of the weapon on show, and redraws the panel whenever one
 * of these changes. Reset accepts a type number, a WeaponInfo, or a WeaponInfo with its own list,
 * works out the index, and calls ResetView after a delay. ResetView picks which buy, upgrade,
 * equip, limited-offer, paint or VIP button groups to show. OnClick moves the index, buys, equips
 * or opens another screen, and most of its paths call Reset again. LTO events and finished
 * downloads also cause a redraw.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Net;
using jalriNor.Unity;

public class WeaponSelectState : AbsSniperPanelState
{
    /// <summary>
    /// Category number. Values 1, 2 and 3 map to the sniper, assault and pistol preference keys in
    /// OnClick.
    /// </summary>
    private int weaponType = 1;

    /// <summary>
    /// Position of the shown weapon in weaponInfos. ResetView reads the list at this index with no
    /// bounds check, so it must stay within the list.
    /// </summary>
    private int weaponIndex = 0;

    /// <summary>
    /// Weapons of the current category. Only Reset sets this, when it receives a WeaponInfo, and it
    /// must be non-null before ResetView runs.
    /// </summary>
    private List<WeaponInfo> weaponInfos;

    /// <summary>
    /// The weapon at weaponIndex. Each ResetView refreshes it, and every purchase and navigation
    /// button reads it.
    /// </summary>
    public WeaponInfo weaponInfo;

    /// <summary>
    /// Paint options for the shown weapon. Whether the list is empty decides whether button group
    /// 05 stays visible.
    /// </summary>
    private List<PaintInfo> paintInfos;

    /// <summary>
    /// Offer for the shown weapon. It is assigned only in the limited-offer branch of ResetView,
    /// and Update reads it every frame.
    /// </summary>
    private LtoInfo ltoInfo;

    private UILabel ltoTimeLabel;

    /// <summary>
    /// Adds the four component holders before any Reset looks them up by name, then hooks the frame
    /// update and the LTO and downloader events. Destroy removes those three hooks.
    /// </summary>
    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("weaponshop_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));
        AddCompHolder(new WeaponDetailHolder(GetType(), "main_weapon_detail", new Vector2(0.13f, 0.5f), new Vector2(0.78f, 1f)));
        AddCompHolder(new WeaponTextureHolder("weapontexturepanel", new Vector2(0.63f, 0.53f), new Vector3(0.76f, 0.76f), true));

        Handler.Instance.AddUpdateAction(Update);

        DoodleLegion.Instance.EventRegister<LtoInfo>(OnLtoInfo);
        DoodleLegion.Instance.EventRegister<IDownloader>(OnDownloader);
    }

    /// <summary>
    /// Unhooks what Init hooked, so the handler and the event bus stop calling into this state once
    /// it is torn down.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();

        Handler.Instance.RemoveUpdateAction(Update);

        DoodleLegion.Instance.EventUnregister<LtoInfo>(OnLtoInfo);
        DoodleLegion.Instance.EventUnregister<IDownloader>(OnDownloader);
    }

    private void OnDownloader(IDownloader downloader)
    {
        // Redraws only while the panel object is active and the download has completed, so the
        // IsDownloaded check in ResetView is evaluated again.
        if (go.active && downloader.CurrentState == State.Completed)
        {
            this.Reset();
        }
    }

    private void OnLtoInfo(LtoInfo ltoInfo)
    {
        // Reset with no messages keeps the current type, list and index and just redraws.
        this.Reset();
    }

    private void Update()
    {
        // Both fields stay null until ResetView reaches a limited-offer weapon, so nothing is
        // written before then.
        if (ltoInfo != null && ltoTimeLabel != null)
        {
            ltoTimeLabel.text = ltoInfo.GetTimeStr();
        }
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        switch (go.name)
        {
            case "weaponshop_01_arrow01":
                weaponIndex++;
                // Clamps to 0..Count-1. With 5 weapons at index 4, the increment gives 5 and Min
                // brings it back to 4. An empty list gives Min(-1, 1) = -1, which Max raises to 0.
                weaponIndex = Mathf.Max(0, Mathf.Min(weaponInfos.Count - 1, weaponIndex));
                // Passing the unchanged type keeps the new index, because Reset resets the index
                // to 0 only when the type differs.
                Reset(weaponType);
                break;
            case "weaponshop_01_arrow02":
                weaponIndex--;
                // Same clamp from the other side: index 0 becomes -1 and Max returns it to 0.
                weaponIndex = Mathf.Max(0, Mathf.Min(weaponInfos.Count - 1, weaponIndex));
                Reset(weaponType);
                break;
            case "weaponshop_01_goldbtn101":
                // On success the weapon is equipped, the owned counter goes up, the panel is
                // redrawn and the purchase is logged. On failure the payment screen opens with the
                // item's price field, which ResetView also uses as an item ID.
                if (GameData.Instance.BuyItemInfo(weaponInfo.ID))
                {
                    GameData.Instance.SetEquipedWeaponInfo(weaponInfo);
                    GameContext.Instance.st_weapon_owned += 1;
                    this.Reset();
                    FlurryLogger.Instance.Weapon(weaponInfo.ID);
                }
                else
                {
                    DoodleLegion.Instance.UINext<PaymentState>(GameData.Instance.GetItemInfo(weaponInfo.ID).price);
                }
                break;
            case "weaponshop_01_goldbtn1012":
                // Same flow, but paid with the second price (BuyItemInfo2 and price2).
                if (GameData.Instance.BuyItemInfo2(weaponInfo.ID))
                {
                    GameData.Instance.SetEquipedWeaponInfo(weaponInfo);
                    GameContext.Instance.st_weapon_owned += 1;
                    this.Reset();
                    FlurryLogger.Instance.Weapon(weaponInfo.ID);
                }
                else
                {
                    DoodleLegion.Instance.UINext<PaymentState>(GameData.Instance.GetItemInfo(weaponInfo.ID).price2);
                }
                break;
            case "weaponshop_01_goldbtn102":
                DoodleLegion.Instance.UINext<WeaponUpgradeState>(weaponInfo);
                break;
            case "weaponshop_01_goldbtn103":
                // Stores the weapon ID under the preference key for its type. A type other than 1,
                // 2 or 3 stores nothing, yet the panel is still redrawn.
                switch (weaponInfo.type)
                {
                    case 1:
                        GameContext.Instance.SetKvPref("PLAYER_EQUIPED_SNIPER", weaponInfo.ID);
                        break;
                    case 2:
                        GameContext.Instance.SetKvPref("PLAYER_EQUIPED_ASSUALT", weaponInfo.ID);
                        break;
                    case 3:
                        GameContext.Instance.SetKvPref("PLAYER_EQUIPED_PISTOL", weaponInfo.ID);
                        break;
                }
                this.Reset();
                break;
            case "weaponshop_01_goldbtn104":
                // This local hides the ltoInfo field. The offer is looked up by weapon ID, and if
                // buying fails its price goes to the payment screen.
                LtoInfo ltoInfo = GameData.Instance.GetLtoInfoByKey(weaponInfo.ID);
                if (GameData.Instance.BuyLtoInfo(ltoInfo))
                {
                    GameData.Instance.UpdateItemInfo(weaponInfo.ID, 1, true);
                    GameData.Instance.SetEquipedWeaponInfo(weaponInfo);
                    this.Reset();
                }
                else
                {
                    DoodleLegion.Instance.UINext<PaymentState>(ltoInfo.price);
                }
                break;
            case "weaponshop_01_goldbtn105":
                // Passes the paint list that the last ResetView loaded for this weapon.
                DoodleLegion.Instance.UINext<PaintSelectState>(weaponInfo, paintInfos);
                break;
            case "weaponshop_01_goldbtn106":
                DoodleLegion.Instance.UINext<PlayerInfoState>(PlayerInfoState.PageInfo.Vip);
                break;
        }
    }

    public override void Reset(params object[] messages)
    {
        // The top bar receives the same messages. After that, the shape of the messages decides
        // how the type and index change; any other count or shape, including none, leaves them as
        // they are.
        base.Reset(messages);

        GetCompHolder("main_topbar").Reset(messages);

        if (messages.Length == 1)
        {
            if (messages[0] is int)
            {
                int weaponType = (int) messages[0];
                // A new category starts again at the first weapon. The same category keeps its
                // index, which is how the arrow clicks hold their position.
                if (weaponType != this.weaponType)
                {
                    this.weaponIndex = 0;
                }
                this.weaponType = weaponType;
            }
            else if (messages[0] is WeaponInfo)
            {
                // Loads the category's list from GameData and searches it by ID. If several
                // entries match, the last one wins; if none matches, the previous index stays.
                WeaponInfo weaponInfo = (WeaponInfo)messages[0];
                weaponType = weaponInfo.type;
                weaponInfos = GameData.Instance.GetWeaponInfos(weaponType);
                for (int i = 0; i < weaponInfos.Count; i++)
                {
                    if (weaponInfo.ID.Equals(weaponInfos[i].ID))
                    {
                        this.weaponIndex = i;
                    }
                }
            }
        }
        else if (messages.Length == 2)
        {
            // Same search, but over a list the caller supplies instead of the category list from
            // GameData.
            if (messages[0] is WeaponInfo && messages[1] is List<WeaponInfo>)
            {
                WeaponInfo weaponInfo = (WeaponInfo)messages[0];
                weaponType = weaponInfo.type;
                weaponInfos = (List<WeaponInfo>) messages[1];
                for (int i = 0; i < weaponInfos.Count; i++)
                {
                    if (weaponInfo.ID.Equals(weaponInfos[i].ID))
                    {
                        this.weaponIndex = i;
                    }
                }
            }
        }

        // Redraws later through Handler.HandleDelay with 0.2 rather than inside this call. The
        // lambda reads weaponIndex when it fires, so any change made before then is the one drawn.
        Handler.Instance.HandleDelay(() =>
        {
            ResetView(weaponIndex);
        }, 0.2f);
    }

    /// <summary>
    /// Rebuilds the whole panel for the weapon at index. It needs weaponInfos set and index within
    /// its range.
    /// </summary>
    public void ResetView(int index)
    {
        this.weaponIndex = index;

        weaponInfo = weaponInfos[weaponIndex];

        paintInfos = GameData.Instance.GetPaintInfos(weaponInfo.ID);

        NGUICompHolder compHolder = GetCompHolder("weaponshop_01panel");
        // The adapter gets the selected index before its Items, and then its own Reset redraws the
        // list.
        WeaponInfoAdapter weaponInfoAdapter = compHolder.go.GetComponent<WeaponInfoAdapter>();
        weaponInfoAdapter.selectedIndex = weaponIndex;
        weaponInfoAdapter.Items = weaponInfos;
        weaponInfoAdapter.Reset();

        ((WeaponDetailHolder)GetCompHolder("main_weapon_detail")).Reset(weaponInfo, string.Empty, false, true, true);

        // Points the rotating gun camera at the first child of Rotate_Camera, and only when the
        // detail model object exists.
        if (WeaponDetailHolder.sWeaponCameraGo != null)
        {
            SingletonScript<GunCamera>.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.Find("Rotate_Camera").GetChild(0);
            SingletonScript<GunCamera>.Instance.rotate = true;
        }

        // After a delay of 1, scrolls the list so the selected entry is in view. target.x is the
        // index times minus the first view's width: index 3 with width 200 gives -600. Every entry
        // is taken to have that width.
        Handler.Instance.HandleDelay(() =>
        {
            int width = compHolder.go.GetComponent<WeaponInfoAdapter>().Views[0].GetComponent<UIWidget>().width;
            SpringPanel springPanel = compHolder.GetComponent<SpringPanel>("weaponshop_01_panel01/scroll");
            if (springPanel != null)
            {
                springPanel.target.x = weaponIndex * -width;
                springPanel.enabled = true;
            }
        }, 1);

        // One branch picks the button groups. Not downloaded hides all six. Limited offer shows 04
        // and 05. Owned shows 02 and 05, plus 03 unless the weapon is equipped. VIP-locked shows
        // 05 and 06. Anything else shows only 01. The checks run in this order, so a limited-offer
        // weapon never reaches the owned test.
        if (!weaponInfo.IsDownloaded())
        {
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold01").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold02").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold03").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold04").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold05").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold06").SetActiveRecursively(false);
        }
        else if (weaponInfo.IsLto())
        {
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold01").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold02").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold03").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold04").SetActiveRecursively(true);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold05").SetActiveRecursively(true);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold06").SetActiveRecursively(false);

            // Keeps the offer and, below, its time label so Update can count down. The icon comes
            // from the item that the offer's price points to.
            ltoInfo = GameData.Instance.GetLtoInfoByKey(weaponInfo.ID);

            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ltoInfo.price);

            // Group 04 shows the item's second price count, the offer's own price count and the
            // offer's discount text.
            compHolder.GetComponent<UILabel>("weaponshop_01_panelbtn01/weaponshop_01_panelgold04/weaponshop_01_nub2").text = GameData.Instance.GetItemInfo(weaponInfo.ID).price2_count.ToString();
            compHolder.GetComponent<UILabel>("weaponshop_01_panelbtn01/weaponshop_01_panelgold04/weaponshop_01_nub1").text = GameData.Instance.GetLtoInfoByKey(weaponInfo.ID).price_count.ToString();
            compHolder.GetComponent<UILabel>("weaponshop_01_panelbtn01/weaponshop_01_panelgold04/weaponshop_01_frame03/weaponshop_01_info01").text = ltoInfo.discount;

            ltoTimeLabel = compHolder.GetComponent<UILabel>("weaponshop_01_panelbtn01/weaponshop_01_panelgold04/weaponshop_01_frame04/weaponshop_01_info01");

            NGUIRes.SetSprite(compHolder.GetComponent<UISprite>("weaponshop_01_panelbtn01/weaponshop_01_panelgold04/weaponshop_01_image01"), itemInfo.icon);
        }
        else if (weaponInfo.IsOwned())
        {
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold01").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold02").SetActiveRecursively(true);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold03").SetActiveRecursively(!weaponInfo.IsEquiped());
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold04").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold05").SetActiveRecursively(true);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold06").SetActiveRecursively(false);

            // The upgrade label shows one of two fixed texts, depending on whether the weapon is
            // at its upper limit.
            if (weaponInfo.IsUpperLimit())
            {
                compHolder.GetComponent<UILabel>("weaponshop_01_panelbtn01/weaponshop_01_panelgold02/weaponshop_01_upgrade01").text = "最大";
            }
            else
            {
                compHolder.GetComponent<UILabel>("weaponshop_01_panelbtn01/weaponshop_01_panelgold02/weaponshop_01_upgrade01").text = "升级";
            }
        }
        else if (weaponInfo.IsVIPInavailable())
        {
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold01").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold02").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold03").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold04").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold05").SetActiveRecursively(true);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold06").SetActiveRecursively(true);
            // Puts the weapon's required VIP level into the lock text.
            compHolder.GetComponent<UILabel>("weaponshop_01_panelbtn01/weaponshop_01_panelgold06/weaponshop_01_vip").text = string.Format("VIP {0} 解锁", weaponInfo.VIP);
        }
        else
        {
            // price and price2 are item IDs of the two currencies. Their icons are shown next to
            // the matching counts below.
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(weaponInfo.ID);
            ItemInfo itemInfo_money = GameData.Instance.GetItemInfo(itemInfo.price);
            ItemInfo itemInfo_money2 = GameData.Instance.GetItemInfo(itemInfo.price2);

            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold01").SetActiveRecursively(true);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold02").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold03").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold04").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold05").SetActiveRecursively(false);
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold06").SetActiveRecursively(false);

            NGUIRes.SetSprite(compHolder.GetComponent<UISprite>("weaponshop_01_panelbtn01/weaponshop_01_panelgold01/weaponshop_01_image01"), itemInfo_money.icon);
            compHolder.GetComponent<UILabel>("weaponshop_01_panelbtn01/weaponshop_01_panelgold01/weaponshop_01_nub1").text = itemInfo.price_count.ToString();
            NGUIRes.SetSprite(compHolder.GetComponent<UISprite>("weaponshop_01_panelbtn01/weaponshop_01_panelgold01/weaponshop_01_image02"), itemInfo_money2.icon);
            compHolder.GetComponent<UILabel>("weaponshop_01_panelbtn01/weaponshop_01_panelgold01/weaponshop_01_nub2").text = itemInfo.price2_count.ToString();
			// Starts the buy tutorial only while item WeaponInfo_01 has a count of zero and that
			// tutorial is not yet done.
			if (GameData.Instance.GetItemInfo("WeaponInfo_01").count==0 &&
				!SniperTutorialManager.Instance.GetOrNew<WeaponBuyClick>().IsDone){
				SniperTutorialManager.Instance.StartTutorial<WeaponBuyClick>(null);
			}
        }

        // The downloading label is shown only while this weapon is downloading.
        if (weaponInfo.IsDownloading())
        {
            compHolder.GetComponent<UILabel>("weaponshop_01_downloading").enabled = true;
        }
        else
        {
            compHolder.GetComponent<UILabel>("weaponshop_01_downloading").enabled = false;
        }

        // Overrides what the branch above set for group 05: it ends visible only for a downloaded
        // weapon with at least one paint.
        if (weaponInfo.IsDownloaded() && paintInfos.Count > 0)
        {
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold05").SetActiveRecursively(true);
        }
        else
        {
            compHolder.GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold05").SetActiveRecursively(false);
        }

        ((WeaponTextureHolder)GetCompHolder("weapontexturepanel")).Reset();
    }

    /// <summary>
    /// Neither ad hook calls base, so this state does nothing when ads are shown or hidden.
    /// </summary>
    public override void OnShowAds()
    {
    }

    public override void OnHideAds()
    {
    }
}
