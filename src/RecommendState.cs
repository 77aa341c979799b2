/*
 * Builds a dialog comparing a weapon with a mission's recommended stats and items. Reset expects a
 * WeaponInfo in messages[0] and the recommendation list in messages[1]. It picks a random
 * recommended weapon of the same type, asks the weapon for a part to upgrade and a check type,
 * fills up to three recommendation slots, then shows and centres the weapon and upgrade buttons.
 * OnClick reads the fields Reset stored; most buttons close the dialog and open the next state
 * after a 0.3 delay through Handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;

public class RecommendState : AbsSniperDialogState
{
    private WeaponInfo currentWeaponInfo;
    private WeaponInfo recommendWeaponInfo;
    private List<MissionInfo.RecommendInfo> recommendInfos;
    private string recommendPart = string.Empty;
    /// <summary>
    /// Filled by WeaponInfo.Check; 1 and 2 set different weapon-button texts, and 2 makes that
    /// button open the recommended weapon instead of starting the mission.
    /// </summary>
    private int checkType;
    /// <summary>
    /// Set only when a slot shows an item key rather than a stat key; Reset does not clear it, and
    /// the powerup button reads it.
    /// </summary>
    private ItemInfo powerUpInfo;

    public RecommendState() { }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("recommend_01panel", new Vector2(0.5f, 0.52f), Vector2.one));
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        currentWeaponInfo = (WeaponInfo)messages[0];
        recommendWeaponInfo = GameData.Instance.RandomRecommendWeaponInfo(currentWeaponInfo.type);
        recommendInfos = (List<MissionInfo.RecommendInfo>)messages[1];
        // The returned part name is what Upgrade opens; an empty result makes Upgrade only close
        // the dialog.
        recommendPart = currentWeaponInfo.Check(recommendInfos, out checkType);
        //强库处理，其他强化先屏蔽，临时这样处理
        if (recommendInfos[recommendInfos.Count - 1].key.Contains("item04") || recommendInfos[recommendInfos.Count - 1].key.Contains("item05") || recommendInfos[recommendInfos.Count - 1].key.Contains("item06"))
        {
            // Only the last entry is tested and removed, and only if its key contains item04,
            // item05 or item06; this edits the very list passed in messages[1]. An empty list
            // makes the index -1 and throws.
            recommendInfos.RemoveAt(recommendInfos.Count - 1);
        }
        SetRecommendInfos();
        // Collects the anchors of the buttons that end up visible so they can be centred below.
        List<UIAnchor> list = new List<UIAnchor>();
        NGUICompHolder holder = GetCompHolder("recommend_01panel");
        // A null recommended weapon hides the weapon button.
        if (recommendWeaponInfo != null)
        {
            var btn = holder.GetChild("recommend_01_panel01/recommend_01_weaponbtn");
            btn.SetActiveRecursively(true);
            list.Add(btn.GetComponent<UIAnchor>());
        }
        else
        {
            holder.GetChild("recommend_01_panel01/recommend_01_weaponbtn").SetActiveRecursively(false);
        }
        if (!currentWeaponInfo.IsPartsMax())
        {
            var btn = holder.GetChild("recommend_01_panel01/recommend_01_upgradebtn");
            btn.SetActiveRecursively(true);
            list.Add(btn.GetComponent<UIAnchor>());
        }
        else
        {
            holder.GetChild("recommend_01_panel01/recommend_01_upgradebtn").SetActiveRecursively(false);
        }
        // Any other value leaves the label text unchanged.
        switch (checkType)
        {
            case 1:
                holder.GetComponent<UILabel>("recommend_01_panel01/recommend_01_weaponbtn/recommend_01_weaponlabel").text = "开始任务";
                break;
            case 2:
                holder.GetComponent<UILabel>("recommend_01_panel01/recommend_01_weaponbtn/recommend_01_weaponlabel").text = "新武器";
                break;
        }
        // Centres the buttons 0.25 apart around 0.5; the 1f keeps the halving in float. Two
        // buttons: ax = 0.5 - 1 * 0.5 * 0.25 = 0.375, giving 0.375 and 0.625; one button sits at
        // 0.5.
        float ax = 0.5f - (list.Count - 1) * 1f / 2 * 0.25f;
        for (int i = 0; i < list.Count; i++)
        {
            list[i].relativeOffset.x = ax + i * 0.25f;
        }
    }

    private void SetRecommendInfos()
    {
        NGUICompHolder holder = GetCompHolder("recommend_01panel");
        // Same centring with a 0.2 step over the whole list count; three entries give 0.3, 0.5 and
        // 0.7.
        float ax = 0.5f - (recommendInfos.Count - 1) * 1f / 2 * 0.2f;
        // There are exactly three slots; those past the list count are hidden, and entries past
        // the third are not shown.
        for (int i = 0; i < 3; i++)
        {
            UISprite sprite = holder.GetComponent<UISprite>("recommend_01_panel01/recommend_recommend0" + (i + 1));
            UILabel countLabel = holder.GetComponent<UILabel>(string.Format("recommend_01_panel01/recommend_recommend0{0}count", i + 1));
            if (i < recommendInfos.Count)
            {
                MissionInfo.RecommendInfo info = recommendInfos[i];
                sprite.enabled = true;
                countLabel.enabled = true;
                sprite.GetComponent<UIAnchor>().relativeOffset.x = ax + i * 0.2f;
                countLabel.GetComponent<UIAnchor>().relativeOffset.x = ax + i * 0.2f;

                // Red wins over yellow; 0 means neither check returned text.
                int check = 0;
                if (!string.IsNullOrEmpty(currentWeaponInfo.CheckRed(info)))
                {
                    check = 2;
                }
                else if (!string.IsNullOrEmpty(currentWeaponInfo.CheckYellow(info)))
                {
                    check = 1;
                }

                // The five stat keys map to fixed sprite names and the weapon's current stat; any
                // other key is looked up as an item ID.
                if (info.key == "KEY_DAMAGE")
                {
                    sprite.spriteName = "gunstyle_05";
                    SetRecommendColor(countLabel, currentWeaponInfo.GetDamageCurrent(), info.value, check);
                }
                else if (info.key == "KEY_RELOAD")
                {
                    sprite.spriteName = "gunstyle_03";
                    SetRecommendColor(countLabel, currentWeaponInfo.GetReloadCurrent(), info.value, check);
                }
                else if (info.key == "KEY_ZOOM")
                {
                    sprite.spriteName = "gunstyle_02";
                    SetRecommendColor(countLabel, currentWeaponInfo.GetZoomCurrent(), info.value, check);
                }
                else if (info.key == "KEY_STABILITY")
                {
                    sprite.spriteName = "gunstyle_04";
                    SetRecommendColor(countLabel, currentWeaponInfo.GetStabilityCurrent(), info.value, check);
                }
                else if (info.key == "KEY_CART")
                {
                    sprite.spriteName = "gunstyle_01";
                    SetRecommendColor(countLabel, currentWeaponInfo.GetCartCurrent(), info.value, check);
                }
                else
                {
                    powerUpInfo = GameData.Instance.GetItemInfo(info.key);
                    NGUIRes.SetSprite(sprite, powerUpInfo.icon);
                    // Green once the owned count reaches the required value, otherwise yellow.
                    if (powerUpInfo.count >= info.value)
                    {
                        countLabel.color = UnityEngine.Color.green;
                    }
                    else
                    {
                        countLabel.color = UnityEngine.Color.yellow;
                    }
                    countLabel.text = powerUpInfo.count + "/1";
                }
            }
            else
            {
                sprite.enabled = false;
                countLabel.enabled = false;
            }
        }
    }

    /// <summary>
    /// checkType 0 or any unknown value gives green, 1 yellow, 2 red; the text is current over
    /// target, e.g. 3/5.
    /// </summary>
    private void SetRecommendColor(UILabel ul, int currentValue, int targetValue, int checkType)
    {
        switch (checkType)
        {
            case 0:
                ul.color = Color.green;
                break;
            case 1:
                ul.color = Color.yellow;
                break;
            case 2:
                ul.color = Color.red;
                break;
            default:
                ul.color = Color.green;
                break;
        }
        ul.text = currentValue + "/" + targetValue;
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        switch (go.name)
        {
            case "recommend_01_close":

                DoodleLegion.Instance.UILast();

                break;

            case "recommend_01_upgradebtn":

                Upgrade();

                break;
            case "recommend_01_weaponbtn":
                // Type 2 closes the dialog and, if a recommended weapon exists, opens weapon
                // selection for it.
                if (checkType == 2)
                {
                    DoodleLegion.Instance.UILast();
                    if (recommendWeaponInfo != null)
                    {
                        SingletonScript<Handler>.Instance.HandleDelay(() => { DoodleLegion.Instance.UINext<WeaponSelectState>(recommendWeaponInfo); }, 0.3f);
                    }
                }
                else
                {
                    // The previous state is read before UILast closes this dialog; after the delay
                    // the mission is started on it only if it is a MissionState or FestivalState,
                    // and nothing happens otherwise.
                    var lastState = SingletonScript<NGUIManager>.Instance.CurrentState.LastState;
                    DoodleLegion.Instance.UILast();
                    SingletonScript<Handler>.Instance.HandleDelay(() =>
                    {
                        if (lastState is MissionState)
                        {
                            SingletonScript<NGUIManager>.Instance.GetState<MissionState>().MissionStart(false);
                        }
                        else if (lastState is FestivalState)
                        {
                            SingletonScript<NGUIManager>.Instance.GetState<FestivalState>().MissionStart(SingletonScript<NGUIManager>.Instance.GetState<FestivalState>().lastMissionInfo, false);
                        }
                    }, 0.3f);
                }
                break;

            case "recommend_01_powerupbtn":
                DoodleLegion.Instance.UILast();
                // Null when no slot has ever shown an item, so the dialog just closes.
                if (powerUpInfo != null)
                {
                    SingletonScript<Handler>.Instance.HandleDelay(() => { DoodleLegion.Instance.UINext<PowerUpsBuyState>(powerUpInfo.ID); }, 0.3f);
                }
                break;
        }

    }

    /// <summary>
    /// Also callable from outside; it closes the dialog and, only for a non-empty recommended part,
    /// opens the upgrade state for the current weapon and that part after a 0.3 delay.
    /// </summary>
    public void Upgrade()
    {
        DoodleLegion.Instance.UILast();
        if (!string.IsNullOrEmpty(recommendPart))
        {
            SingletonScript<Handler>.Instance.HandleDelay(() =>
            {
                DoodleLegion.Instance.UINext<WeaponUpgradeState>(currentWeaponInfo, recommendPart);
            }, 0.3f);
        }
    }
}
