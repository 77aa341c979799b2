/*
 * Shows a discounted one-time offer for a weapon together with a guide text. Reset takes the guide
 * and the weapon, and OnClick either buys the weapon at the price reduced by off, opens it for
 * viewing, or asks through OneTimeOfferChoiceState before leaving. When the purchase fails, OnIn
 * is hooked onto the panel below so the offer reopens once the player comes back from
 * PaymentState.
 */
using System;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;

public class OneTimeOfferState : AbsSniperDialogState
{
    /// <summary>
    /// Fraction taken off price2_count: 0.7 means the player pays 30%.
    /// </summary>
    public float off = 0.7f;
    NGUICompHolder uiHolder;
    GuideInfo guideInfo;
    WeaponInfo weaponInfo;

    AbsSniperPanelState ls;
    public OneTimeOfferState()
        : base()
    {
    }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("onetimeoffer_01panel"));

        uiHolder = GetCompHolder("onetimeoffer_01panel");
    }

    public override void Reset(params Object[] messages)
    {
        base.Reset(messages);

        // Calls with other than exactly two messages keep the previous guide and weapon.
        if (messages != null && messages.Length == 2)
        {
            guideInfo = (GuideInfo)messages[0];
            weaponInfo = (WeaponInfo)messages[1];
        }

        ItemInfo info = GameData.Instance.GetItemInfo(weaponInfo.ID);

        uiHolder.GetComponent<UILabel>("onetimeoffer_01_panel01/onetimeoffer_01_content1").text = weaponInfo.name + " SNIPER RIFLE";
        uiHolder.GetComponent<UILabel>("onetimeoffer_01_panel01/onetimeoffer_01_content2").text = guideInfo.describe;
        // Shows the discounted price truncated to int: price2_count 100 becomes 30.
        uiHolder.GetComponent<UILabel>("onetimeoffer_01_panel01/onetimeoffer_01_okbtn/onetimeoffer_01_oklabel").text = ((int)(info.price2_count * (1- off))).ToString();
    }

    public override void OnClick(UnityEngine.GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            case "onetimeoffer_01_close":
                Singleton<DoodleLegion>.Instance.UINext<OneTimeOfferChoiceState>();
                break;
            case "onetimeoffer_01_okbtn":
                if (GameData.Instance.BuyItemInfo2(weaponInfo.ID, 1, off))
                {
                    Singleton<DoodleLegion>.Instance.UILast();
                    Singleton<DoodleLegion>.Instance.UINext<WeaponSelectState>(weaponInfo);
                }
                else
                {
                    // The panel below is subscribed before this dialog is popped, while LastState
                    // still refers to it. PaymentState then opens for the item's price2 currency.
                    ls = (AbsSniperPanelState)LastState;
                    ls.onIn += OnIn;
                    Singleton<DoodleLegion>.Instance.UILast();
                    Singleton<DoodleLegion>.Instance.UINext<PaymentState>(GameData.Instance.GetItemInfo(weaponInfo.ID).price2);
                }
                break;
            case "onetimeoffer_01_viewbtn":
                Singleton<DoodleLegion>.Instance.UILast();
                Singleton<DoodleLegion>.Instance.UINext<WeaponSelectState>(weaponInfo);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs when that panel comes back in. It locks the UI, reopens the offer after 0.5 s and
    /// unsubscribes, so it fires only once.
    /// </summary>
    public void OnIn()
    {
        NGUIManager.Instance.IsLocked = true;
        Handler.Instance.HandleDelay(delegate
        {
            NGUIManager.Instance.IsLocked = false;
            Singleton<DoodleLegion>.Instance.UINext<OneTimeOfferState>(guideInfo, weaponInfo);

        }, 0.5f);
        if (ls != null)
        {
            ls.onIn -= OnIn;
        }
    }


}
