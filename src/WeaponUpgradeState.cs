/*
 * Drives the weapon part upgrade panel: the player picks one of four parts (muzzle, body, scope,
 * magazine), sees its level, time and price, and starts or speeds up its upgrade. partName holds
 * the selection and is shared by ResetView, ResetCamera and Upgrade. ResetView also sets
 * weaponUpgrade, which UpdateTime polls through the Handler's update actions to refresh the
 * countdown and redraw when the upgrade ends. Reset takes the weapon and an optional preselected
 * part, which stays marked as recommended until an upgrade succeeds. Init registers UpdateTime and
 * Destroy removes it.
 */
using System;
using UnityEngine;
using jalriNor;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.Excel;
using jalriNor.Unity.GameObjects;
using jalriNor.Legion.Routers.Common;

//武器升级界面状态机
public class WeaponUpgradeState : AbsSniperPanelState
{
    //当前显示的武器
    private WeaponInfo weaponInfo;

    /// <summary>
    /// The selected part, or empty for none; SetPartName toggles it.
    /// </summary>
    private string partName = string.Empty;
    /// <summary>
    /// The part shown with the recommend corner, set from the part argument of Reset and cleared
    /// after a successful upgrade.
    /// </summary>
    private string recommendPartName = string.Empty;
    /// <summary>
    /// Non-null only while the selected part is upgrading; ResetView clears and sets it, and
    /// UpdateTime reads it.
    /// </summary>
    private WeaponUpgrade weaponUpgrade;

    /// <summary>
    /// Countdown label cached in Init; whether its gameObject is active gates UpdateTime.
    /// </summary>
    UILabel timeLeft;
	public WeaponUpgradeState()
	{
	}
	
	public override void Init()
	{	
		AddCompHolder(new NGUICompHolder("upgrade_01panel", new Vector2(0.5f, 0.5f), new Vector2(1f, 1f)));
		
		AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), new Vector2(1f, 1f), false));
        AddCompHolder(new WeaponDetailHolder(GetType(), "main_weapon_detail", new Vector2(0.13f, 0.5f), new Vector2(0.78f, 1f)));		 

        AddCompHolder(new WeaponTextureHolder("weapontexturepanel",new Vector2(0.63f, 0.53f),new Vector3(0.76f,0.76f,1f),false));


        timeLeft = GetCompHolder("upgrade_01panel").GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_time01");

        SingletonScript<Handler>.Instance.AddUpdateAction(UpdateTime);
	}

    public override void Destroy ()
    {
        base.Destroy ();

        SingletonScript<Handler>.Instance.RemoveUpdateAction(UpdateTime);
    }

    /// <summary>
    /// Writes the remaining time only while an upgrade is tracked and the label is shown. Once
    /// IsUpgrading is false it calls Reset with no messages, which keeps the weapon and part and
    /// redraws. That ResetView leaves weaponUpgrade null unless the part still reports upgrading,
    /// which stops the polling.
    /// </summary>
    public void UpdateTime()
    {
        if (weaponUpgrade != null && timeLeft != null && timeLeft.gameObject.active)
        {
            timeLeft.text = weaponUpgrade.GetTimeLeftStr();

            if(!weaponUpgrade.IsUpgrading())
            {
                Reset();
            }
        }
    }

	public override void OnClick (GameObject go)
	{
        Debug.Log("tester--WeaponUpgrade升级武器：" + go.name);
		base.OnClick (go);

		// The four part backgrounds map to part names, and the gold button starts the upgrade for
		// the current part.
		switch (go.name)
		{
            case "upgrade_01_bg_muzzle":
                SetPart("muzzle");
                break;
            case "upgrade_01_bg_body":
                SetPart("body");
                break;
            case "upgrade_01_bg_scope":
                SetPart("scope");
                break;
            case "upgrade_01_bg_magazine":
                SetPart("magazine");
                break;
            case "upgrade_01_goldbtn101":
                Upgrade();
                break;
		}
	}

    /// <summary>
    /// Redraws first, then aims the camera at the part. When the click cleared the selection,
    /// ResetCamera matches no case and the check in ResetView turns the rotating camera back on.
    /// </summary>
    public void SetPart(string partName)
    {
        SetPartName(partName);

        ResetView();
        ResetCamera();
    }

    public void Upgrade()
    {
        // On false, opens the payment screen for the price type of the next level's record,
        // current level + 1, so a part at level 2 uses the level 3 record.
        if(weaponInfo.Upgrade(partName))
        {
            recommendPartName = string.Empty;

            ResetView();

            SingletonScript<GunCamera>.Instance.animation.Play("camera_shake_01");
            GameObject go = ResourcesProvider.Instantiate<GameObject>("Effect/FX_upgrade_01");
            // The effect is placed 0.5 units along the camera's forward axis: the camera rotation
            // is applied to (0,0,0.5) and added to its position.
            Vector3 pos = SingletonScript<GunCamera>.Instance.transform.position + SingletonScript<GunCamera>.Instance.transform.rotation * new Vector3(0, 0, 0.5f);
            SingletonScript<SoundManager>.Instance.PlayEffect("upgrade", false);
            
            go.transform.position = pos;        

            // After 0.7 the shake animation stops and the effect object is destroyed.
            SingletonScript<Handler>.Instance.HandleDelay(delegate()
            {
                SingletonScript<GunCamera>.Instance.animation.Stop("camera_shake_01");
                UnityEngine.Object.Destroy(go);
            }, 0.7f, true);

            SingletonScript<Handler>.Instance.HandleDelay(delegate()
            {
                UnityEngine.Object.Destroy(go);
            }, 2f, true);
        }
        else
        {
            Singleton<DoodleLegion>.Instance.UINext<PaymentState>(GameData.Instance.GetWeaponUpgrade(weaponInfo.ID, partName, weaponInfo.GetPartLevel(partName) + 1).price_type);
        }
    }

    /// <summary>
    /// Toggle rule: with nothing selected, pn is taken; the same part again clears it; any other
    /// part replaces it. From "body", clicking body clears the selection and clicking scope selects
    /// scope.
    /// </summary>
    private void SetPartName(string pn)
    {
        if (string.IsNullOrEmpty(partName))
        {
            partName = pn;
        }
        else if (partName.Equals(pn))
        {
            partName = string.Empty;
        }
        else
        {
            partName = pn;
        }
    }
  
	/// <summary>
	/// [weapon] clears the part, [weapon, part] preselects that part, and with no messages (as from
	/// UpdateTime) the weapon and part stay as they were.
	/// </summary>
	public override void Reset (params object[] messages)
	{
		base.Reset (messages);
		
		GetCompHolder("main_topbar").Reset(messages);

		if (messages.Length != 0)
        {
            weaponInfo = (WeaponInfo)messages[0];

            partName = messages.Length != 1 ? (string)messages[1] : string.Empty;

            // The preselected part also gets the recommend corner.
            recommendPartName = partName;
		}

        ResetView();
        ResetCamera();
    }	

    /// <summary>
    /// Maps each part to a child index of the weapon camera object (body 0, magazine 1, muzzle 2,
    /// scope 3) and stops rotation. An empty or unknown name leaves the camera unchanged; a
    /// selected part needs sWeaponCameraGo to be set.
    /// </summary>
    public void ResetCamera()
    {
        switch (partName)
        {
        case "muzzle":
            SingletonScript<GunCamera>.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.GetChild(2);
            SingletonScript<GunCamera>.Instance.rotate = false;
            break;
        case "body":
            SingletonScript<GunCamera>.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.GetChild(0);
            SingletonScript<GunCamera>.Instance.rotate = false;
            break;
        case "scope":
            SingletonScript<GunCamera>.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.GetChild(3);
            SingletonScript<GunCamera>.Instance.rotate = false;
            break;
        case "magazine":
            SingletonScript<GunCamera>.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.GetChild(1);
            SingletonScript<GunCamera>.Instance.rotate = false;
            break;
        }
    }

    public void ResetView()
    {
        ((WeaponDetailHolder)GetCompHolder("main_weapon_detail")).Reset(weaponInfo, partName, false, true, true);

        ((WeaponTextureHolder)GetCompHolder("weapontexturepanel")).Reset();

        NGUICompHolder ncHolder = GetCompHolder("upgrade_01panel");

		// The button panel is shown for any selected part; the owned branch below may hide it
		// again when the part is at its upper limit.
		ncHolder.GetChild("upgrade_01_panelbtn01").SetActiveRecursively(!string.IsNullOrEmpty(partName));

        // Cleared on every redraw, so UpdateTime only tracks an upgrade found below.
        weaponUpgrade = null;

        // Recalculated before any part text is read.
        GameData.Instance.WeaponInfoCalc(weaponInfo);
		// For a weapon that is not owned, the part levels and price labels keep whatever text they
		// last had.
		if (weaponInfo.IsOwned())
		{
			ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_nub_muzzle").text = weaponInfo.PartMuzzleStr();
			ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_nub_body").text = weaponInfo.PartBodyStr();
			ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_nub_scope").text = weaponInfo.PartScopeStr();
			ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_nub_magazine").text = weaponInfo.PartMagazineStr();

            if (!string.IsNullOrEmpty(partName))
            {
                if(weaponInfo.IsUpperLimit(partName))
                {
                    ncHolder.GetComponent<Transform>("upgrade_01_panelbtn01").gameObject.SetActiveRecursively(false);
                }
                else
                {
                    ncHolder.GetComponent<Transform>("upgrade_01_panelbtn01").gameObject.SetActiveRecursively(true);

                    // While upgrading, the panel shows the speed-up cost for the next level in the
                    // currency given by GetCdPriceType, and keeps that record in weaponUpgrade for
                    // the countdown.
                    if (weaponInfo.IsUpgrading(partName))
                    {
                        ncHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_info01").text = "现在完成";
                        weaponUpgrade = GameData.Instance.GetWeaponUpgrade(weaponInfo.ID, partName, weaponInfo.GetPartLevel(partName) + 1);
                        ItemInfo itemInfo = GameData.Instance.GetItemInfo(weaponUpgrade.GetCdPriceType());
                        ncHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_panelgold01/upgrade_01_nub1").text = weaponUpgrade.GetCdPriceStr();
                        NGUIRes.SetSprite(ncHolder.GetComponent<UISprite>("upgrade_01_panelbtn01/upgrade_01_panelgold01/upgrade_01_image01"), itemInfo.icon);
                    }
                    else
                    {
                        // Otherwise it shows the next level's duration and price, with the icon of
                        // its price_type item.
                        ncHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_info01").text = "升级";
                        WeaponUpgrade wu = GameData.Instance.GetWeaponUpgrade(weaponInfo.ID, partName, weaponInfo.GetPartLevel(partName) + 1);
                        ItemInfo itemInfo = GameData.Instance.GetItemInfo(wu.price_type);
                        ncHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_time01").text = wu.GetTimeStr();
                        ncHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_panelgold01/upgrade_01_nub1").text = wu.price.ToString();
                        NGUIRes.SetSprite(ncHolder.GetComponent<UISprite>("upgrade_01_panelbtn01/upgrade_01_panelgold01/upgrade_01_image01"), itemInfo.icon);
                    }
                }
            }
		}

        // One call per part row; the selected and recommended flags come from plain string
        // comparison with each part name.
        ResetPartView(ncHolder.GetComponent<UISprite>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_bg_muzzle"),
                      ncHolder.GetComponent<UIImageButton>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_bg_muzzle"),
                      ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_nub_muzzle"),
                      ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_style01"),
                      ncHolder.GetChild("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_panelconer01"),
                      partName == "muzzle", recommendPartName == "muzzle");
        ResetPartView(ncHolder.GetComponent<UISprite>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_bg_body"),
                      ncHolder.GetComponent<UIImageButton>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_bg_body"),
                      ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_nub_body"),
                      ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_style01"),
                      ncHolder.GetChild("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_panelconer01"),
                      partName == "body", recommendPartName == "body");
        ResetPartView(ncHolder.GetComponent<UISprite>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_bg_scope"),
                      ncHolder.GetComponent<UIImageButton>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_bg_scope"),
                      ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_nub_scope"),
                      ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_style01"),
                      ncHolder.GetChild("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_panelconer01"),
                      partName == "scope", recommendPartName == "scope");
        ResetPartView(ncHolder.GetComponent<UISprite>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_bg_magazine"),
                      ncHolder.GetComponent<UIImageButton>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_bg_magazine"),
                      ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_nub_magazine"),
                      ncHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_style01"),
                      ncHolder.GetChild("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_panelconer01"),
                      partName == "magazine", recommendPartName == "magazine");

        // With no part selected, the camera goes back to rotating around the weapon, provided the
        // weapon camera object exists.
        if (string.IsNullOrEmpty(partName) && WeaponDetailHolder.sWeaponCameraGo != null)
        {
            SingletonScript<GunCamera>.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.Find("Rotate_Camera").GetChild(0);
            SingletonScript<GunCamera>.Instance.rotate = true;
        }

        // Starts the tutorial step that fits the state: the upgrade-button step when a part is
        // selected, the part-click step otherwise.
        if (!string.IsNullOrEmpty(partName))
        {
            SniperTutorialManager.Instance.StartTutorial<WeaponPartUpgradeClick>(null);
        }
        else
        {
            SniperTutorialManager.Instance.StartTutorial<WeaponPartClick>(null);
        }
    }

    /// <summary>
    /// A selected row gets a deep red normal sprite, gray press and hover sprites and white text.
    /// Other rows get the reverse sprites and the style text colour. The corner object is shown
    /// only for the recommended part.
    /// </summary>
    public void ResetPartView(UISprite us, UIImageButton uib, UILabel ul1, UILabel ul2, GameObject recommendGo, bool selected, bool recommend)
    {
        if (selected)
        {
            us.spriteName = "bar_deepred";
            uib.normalSprite = "bar_deepred";
            uib.pressedSprite = "bn_gray_03";
            uib.hoverSprite = "bn_gray_03";
            ul1.color = Color.white;
            ul2.color = Color.white;
        }
        else
        {
            us.spriteName = "bn_gray_03";
            uib.normalSprite = "bn_gray_03";
            uib.pressedSprite = "bar_deepred";
            uib.hoverSprite = "bar_deepred";
            ul1.color = UIStyleManager.Instance.GetColor("Color_Text_01");
            ul2.color = UIStyleManager.Instance.GetColor("Color_Text_01");
        }

        if (recommend)
        {
            recommendGo.SetActiveRecursively(true);
        }
        else
        {
            recommendGo.SetActiveRecursively(false);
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
