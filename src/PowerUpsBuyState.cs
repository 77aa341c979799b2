/*
 * Sells one power-up item in packs of 1, 10 or 50 at 1.0, 0.8 and 0.6 of the unit price. Reset
 * receives the item ID and fills the labels. The pack buttons call BuyPowerUp, which pays from the
 * currency item named by the power-up's price field. When funds are short it instead closes the
 * dialog and opens the shop on that currency's tab.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;

/// <summary>
/// 道具购买页界面 
/// </summary> 

public class PowerUpsBuyState : AbsSniperDialogState
{
    private string powerUpId = string.Empty;
    private ItemInfo itemInfo;
    public PowerUpsBuyState()
    {

    }
    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("buyitem_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
    }

    public override void  OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {

            case "buyitem_01_close":
                DoodleLegion.Instance.UILast();
                break;
            case "buyitem_01_goldbtn01":
                BuyPowerUp(1, 1.0f);
                break;
            case "buyitem_01_goldbtn02":
                BuyPowerUp(10, 0.8f);
                break;
            case "buyitem_01_goldbtn03":
                BuyPowerUp(50, 0.6f);
                break;
        }
    }

    private void BuyPowerUp(int count, float discount)
    {
        ItemInfo powerUpItem = GameData.Instance.GetItemInfo(powerUpId);
        ItemInfo priceItme = GameData.Instance.GetItemInfo(powerUpItem.price);
        // The total is truncated, so price_count 20 for the 10-pack at 0.8 costs 160. Funds equal
        // to the total are enough. In either branch the purchase is logged as the ID followed by
        // the count.
        int tatol = (int)(powerUpItem.price_count * count * discount);

        if (priceItme.count >= tatol) 
        {
            GameData.Instance.UpdateItemInfo(powerUpItem.ID, count);
            GameData.Instance.UpdateItemInfo(priceItme.ID, -1 * (tatol));
            GameContext.Instance.st_powerup_purchase += 1;
        }
        else
        {
            DoodleLegion.Instance.UILast();
            // The currency ID, such as "item01", becomes PaymentState's tab type.
            DoodleLegion.Instance.UINext<PaymentState>(priceItme.ID);

        }
        FlurryLogger.Instance.POWER_UP(powerUpId + count);
        
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        // Any other message count keeps the previous item, so the first Reset must carry the ID or
        // itemInfo stays null.
        if (messages.Length == 1)
        {
            powerUpId = (string)messages[0];
            itemInfo = GameData.Instance.GetItemInfo(powerUpId);
        }

        NGUICompHolder main = GetCompHolder("buyitem_01panel");
        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt1").text = itemInfo.name;
        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt2").text = itemInfo.name;
        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt3").text = itemInfo.name;
        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt4").text = "[00FF00] + " + 1 + "[-]";
        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt5").text = "[00FF00] + " + 10 + "[-]";
        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt6").text = "[00FF00] + " + 50 + "[-]";

        // The shown prices use factors 1, 8 and 30, which equal the pack sizes times their
        // discounts (10 × 0.8, 50 × 0.6). They therefore agree with BuyPowerUp up to its
        // truncation.
        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_nub01").text = (itemInfo.price_count * 1).ToString();
        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_nub02").text = (itemInfo.price_count * 8).ToString();
        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_nub03").text = (itemInfo.price_count * 30).ToString();

        NGUIRes.SetSprite(main.GetComponent<UISprite>("buyitem_01_panel01/buyitem_01_image01"), itemInfo.icon);
        NGUIRes.SetSprite(main.GetComponent<UISprite>("buyitem_01_panel01/buyitem_01_image02"), itemInfo.icon);
        NGUIRes.SetSprite(main.GetComponent<UISprite>("buyitem_01_panel01/buyitem_01_image03"), itemInfo.icon);

        main.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxtdes").text = itemInfo.tips;
    
    }
}
