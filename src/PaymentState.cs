/*
 * Runs the shop panel, which has three tabs: bucks ("item01"), golds ("item02") and package offers
 * (any other type, by default "Package"). Reset picks the tab from its first message, stores it in
 * type and fills the rows. A click either switches tabs through Reset or starts a store payment
 * through PurchaseProductsByID. PurchaseProductsSuccess or Payment then credits the item, adds VIP
 * points and redraws the shop if it is the current state. CreatePurchase runs in Init so that the
 * GameObject named in PurchaseProductsByID exists before any payment starts.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;
/// <summary>    
/// 点击位置:商店    
/// </summary> 
public class PaymentState : AbsSniperPanelState
{
    //付款方式
    public const string TYPE_PACKAGE = "Package";
    /// <summary>
    /// Holds the current tab type, set by Reset. Row purchases append the row index to it to build
    /// the product ID, so "item02" and the third row give "item022".
    /// </summary>
    public string type;

    /// <summary>
    /// Loaded from GameData on the first Reset and kept afterwards, so edits made to these objects
    /// persist across tab switches.
    /// </summary>
    private List<Bucks> bucks;
    private List<Golds> golds;

    public PaymentState()
    {
    }

    public override void Init()
    {
        CreatePurchase();
        AddCompHolder(new NGUICompHolder("buckgoldshoptabpanel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new NGUICompHolder("buckgoldshoppanel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new NGUICompHolder("sale_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one));

        // Any offer change redraws the shop through Reset with no messages, which selects the
        // package tab.
        DoodleLegion.Instance.EventRegister<LtoInfo>(OnLtoInfo);

    }

    public override void Destroy()
    {
        base.Destroy();
        DoodleLegion.Instance.EventUnregister<LtoInfo>(OnLtoInfo);
       
    }

    private void OnLtoInfo(LtoInfo ltoInfo)
    {
        Reset();
    }


    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        string name = go.name;
        Debug.Log("dbg--PaymentState OnClick ===="+go.name);
        if ("shop_goldbtn03" == go.name)
        {
            // The cast requires the button's NGUIClick.obj to be an LtoInfo.
            LtoInfo info = (LtoInfo)go.GetComponent<NGUIClick>().obj;
            bool buySuc = GameData.Instance.BuyLtoInfo(info);
            // A successful in-game buy of an offer not priced in "USD" refreshes the shop and
            // opens the reward screen. On failure the price string goes to Reset as the tab type,
            // so "item01" or "item02" opens that currency tab and any other value opens the
            // package tab.
            if (buySuc&&!info.price.Equals("USD"))
            {
                this.Reset();
                DoodleLegion.Instance.UINext<RewardState>(info.name,GameData.Instance.GetItemInfos(info));
                FlurryLogger.Instance.LTO(info.name);

            }
            else if (!buySuc)
            {
                this.Reset(info.price);
            }
            Debug.Log("dbg--PaymentState OnClick Type===="+info.key);
            // Runs after both branches above. The product ID ends with "shop_goldbtn0399".
            // PurchaseProductsSuccess matches it by substring, and its trailing 99 is the index
            // the package branch checks for.
            PurchaseProductsByID(info.key + "shop_goldbtn0399"); 
            return;
        }

        // Each tab button redraws the panel through Reset with its matching type.
        if (name == "buckgoldshop_btn06_bucks")
        {
            this.Reset("item01");
            return;
        }
        if (name == "buckgoldshop_btn06_golds")
        {
            this.Reset("item02");
            return;
        }

        if (name == "buckgoldshop_btn06") 
        {
            this.Reset(TYPE_PACKAGE);
            return;
        }
        if (name == "buckgoldshop_goldbtn03")
        {
            // The row comes from the button's parent name: itempanel0N maps to index N-1. This
            // matches Reset, which puts list entry i into itempanel0(i+1). Only rows 01 to 06 are
            // handled.
            string parentName = go.transform.parent.name;
            Debug.Log("dbg点击对象的名字：" + parentName + "类型：" + type);

            if (parentName == "buckgoldshop_itempanel01") 
            {
                PurchaseProductsByID(type+0);
                return;
            }
            if (parentName == "buckgoldshop_itempanel02")
            {
                PurchaseProductsByID(type + 1);
                return;
            }
            if (parentName == "buckgoldshop_itempanel03")
            {
                PurchaseProductsByID(type + 2);
                return;
            }
            if (parentName == "buckgoldshop_itempanel04")
            {
                PurchaseProductsByID(type + 3);
                return;
            }
            if (parentName == "buckgoldshop_itempanel05")
            {
                PurchaseProductsByID(type + 4);
                return;
            }
            if (parentName == "buckgoldshop_itempanel06")
            {
                PurchaseProductsByID(type + 5);
                return;
            }
            
        }

    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        GetCompHolder("main_topbar").Reset(messages);


        


        if (bucks == null)
        {
            bucks = GameData.Instance.SelectAll<Bucks>();

        }
        if (golds == null)
        {
            golds = GameData.Instance.SelectAll<Golds>();
        }
        // With no message the package tab is chosen. A first message that is not a string throws
        // on the cast.
        this.type = (messages.Length > 0 ? (string)messages[0] : TYPE_PACKAGE);
        UISwitcher pageTab = GetCompHolder("buckgoldshoptabpanel").GetComponent<UISwitcher>("_UI/Switch_Tab");

        switch (type)
        {
            case "item01":
                for (int i = 0; i < bucks.Count; i++)
                {
                    Debug.Log("dbg--商品的价格是=="+bucks[i].price_dollars.ToString());
                    // Entry i goes into itempanel0(i+1), so any entry past the ninth would produce
                    // a name like itempanel010.
                    ResetViewItem(bucks[i], GetCompHolder("buckgoldshoppanel").GetChild("buckgoldshop_itempanel0" + (i+1)));
                }
                GetCompHolder("buckgoldshoppanel").go.SetActiveRecursively(true);
                GetCompHolder("sale_01panel").go.SetActiveRecursively(false);
                pageTab.Switch(0);
                break;
            case "item02":
                for (int i = 0; i < golds.Count; i++)
                {
                    // A stored price of "38元" is rewritten to "58元" on the cached object, so the
                    // change also holds for every later draw of this tab.
                    if (golds[i].price_dollars.ToString().Equals("38元"))
                    {
                        golds[i].price_dollars = "58元";
                    }
                    Debug.Log("dbg--golds商品的价格是==" + golds[i].price_dollars.ToString());
                    ResetViewItem(golds[i], GetCompHolder("buckgoldshoppanel").GetChild("buckgoldshop_itempanel0" + (i+1)));
                }
                GetCompHolder("buckgoldshoppanel").go.SetActiveRecursively(true);
                GetCompHolder("sale_01panel").go.SetActiveRecursively(false);
                pageTab.Switch(1);
                break;
            default:
                GetCompHolder("buckgoldshoppanel").go.SetActiveRecursively(false);
                GetCompHolder("sale_01panel").go.SetActiveRecursively(true);

                LtoInfoAdapter adapter = GetCompHolder("sale_01panel").go.GetComponent<LtoInfoAdapter>();
                adapter.Items = GameData.Instance.GetOfferingLtoInfosWithoutWeapon();
                adapter.Reset();
                foreach (NGUIClick click in adapter.rootTrans.GetComponentsInChildren<NGUIClick>())
                {
                    // Listeners are cleared before OnClick, OnDrag, OnPress and OnHover are added,
                    // so repeated Resets do not stack handlers on the same button. This binding is
                    // how offer buttons reach OnClick.
                    click.ClearListener();
                    click.onOriginClick += OnClick;
                    click.onDrag += OnDrag;
                    click.onPress += OnPress;
                    click.onHover += OnHover;
                }

                pageTab.Switch(2);
                break;
        }
    }

    /// <summary>
    /// Fills one row. The shown amount is count times the current VIP diamond_extra, truncated:
    /// count 100 and diamond_extra 1.25 show "=125" and "100 x 1.25". Exceptions are swallowed, so
    /// a missing child leaves its label and all later labels in the row unchanged.
    /// </summary>
    public void ResetViewItem(Bucks buck, GameObject go) 
    {
        try
        {
            go.GetChild<UILabel>("buckgoldshop_panelsale01/buckgoldshop_sale01").text = "VIP EXP+" + buck.vip_point;
            go.GetChild<UILabel>("buckgoldshop_packgetitle01").text = "=" + ItemInfo.GetStr((int)(buck.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));
            go.GetChild<UILabel>("buckgoldshop_packgetitle02").text = "VIP EXP+" + buck.vip_point;
            go.GetChild<UILabel>("buckgoldshop_packgetitle03").text = ItemInfo.GetStr(buck.count) + " [ffa200]x " + GameData.Instance.GetCurrentVipInfo().diamond_extra.ToString("0.00") + "[-]";
            go.GetChild<UILabel>("buckgoldshop_nub03").text = buck.price_dollars.ToString();
            go.GetChild<UILabel>("buckgoldshop_packgetitle04").text = "VIP " + GameData.Instance.GetVipName();
            NGUIRes.SetSprite(go.GetChild<UISprite>("buckgoldshop_moneyicon01"), buck.icon);
        }
        catch (System.Exception e) { }
    }

    /// <summary>
    /// Uses the same layout as the Bucks overload, filled from a Golds entry.
    /// </summary>
    public void ResetViewItem(Golds gold, GameObject go)
    {
        try
        {
            go.GetChild<UILabel>("buckgoldshop_panelsale01/buckgoldshop_sale01").text = "VIP EXP+" + gold.vip_point;
            go.GetChild<UILabel>("buckgoldshop_packgetitle01").text = "=" + ItemInfo.GetStr((int)(gold.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));
            go.GetChild<UILabel>("buckgoldshop_packgetitle02").text = "VIP EXP+" + gold.vip_point;
            go.GetChild<UILabel>("buckgoldshop_packgetitle03").text = ItemInfo.GetStr(gold.count) + " [ffa200]x " + GameData.Instance.GetCurrentVipInfo().diamond_extra.ToString("0.00") + "[-]";
            go.GetChild<UILabel>("buckgoldshop_nub03").text = gold.price_dollars.ToString();
            go.GetChild<UILabel>("buckgoldshop_packgetitle04").text = "VIP " + GameData.Instance.GetVipName();
            NGUIRes.SetSprite(go.GetChild<UISprite>("buckgoldshop_moneyicon01"), gold.icon);
        }
        catch (System.Exception e) { }
    }
    /// <summary>
    /// 购买成功的回调函数
    /// </summary>
    public void Payment(string paymentType, int index)
    {
        // Credits by explicit type and row index. The index selects the entry from a fresh
        // SelectAll, and the credited amount uses the same count-times-diamond_extra rule as the
        // row label. vip_point is added to st_vippoint, and the shop is redrawn only when it is
        // the current state.
        Debug.Log("!! PaymentState Payment paymentType=="+paymentType);
        Debug.Log("!! PaymentState Payment index==" + index);
        if (paymentType == "item02")
        {
            Golds gold = GameData.Instance.SelectAll<Golds>()[index];
            GameData.Instance.UpdateItemInfo("item02", (int)(gold.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));
            GameContext.Instance.st_vippoint += gold.vip_point; 
        if (SingletonScript<NGUIManager>.Instance.CurrentState is PaymentState)
            SingletonScript<NGUIManager>.Instance.GetState<PaymentState>().Reset(new object[] { "item02" });
        }
            
        if (paymentType == "item01")
        {
            Bucks buck = GameData.Instance.SelectAll<Bucks>()[index];
            GameData.Instance.UpdateItemInfo("item01", (int)(buck.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));
            GameContext.Instance.st_vippoint += buck.vip_point;
            if (SingletonScript<NGUIManager>.Instance.CurrentState is PaymentState)
                SingletonScript<NGUIManager>.Instance.GetState<PaymentState>().Reset(new object[] { "item01" });
        }

        // Runs only for index 99. The offer is found by GameData.sPurchaseLtoKey, marked through
        // UpdateLtoInfo, and its rewards are then shown.
        if (paymentType == "shop_goldbtn03" && index == 99)
        {
            GameData.Instance.UpdateLtoInfo(GameData.Instance.GetLtoInfoByKey(GameData.sPurchaseLtoKey));
            if (SingletonScript<NGUIManager>.Instance.CurrentState is PaymentState)
                SingletonScript<NGUIManager>.Instance.GetState<PaymentState>().Reset(new object[] { TYPE_PACKAGE });
            LtoInfo info = GameData.Instance.GetLtoInfoByKey(GameData.sPurchaseLtoKey);
            DoodleLegion.Instance.UINext<RewardState>(info.name, GameData.Instance.GetItemInfos(info));
        }
    }

    public override void OnShowAds()
    {
      
    }

    public override void OnHideAds()
    {
       
    }
    /// <summary>
    /// 购买成功
    /// </summary>
    public void PurchaseProductsSuccess(string productid)
    {
        // The index is whatever remains after the matched marker is removed, so "item013" gives 3
        // and credits bucks entry 3. A remainder that is not an integer makes int.Parse throw. The
        // three checks are independent, so an ID containing more than one marker runs more than
        // one branch.
        Debug.Log("dbg购买产品的ID：" + productid);

        if (productid.Contains("item02"))
        {

            int index = int.Parse(productid.Replace("item02", ""));
            Golds gold = GameData.Instance.SelectAll<Golds>()[index];
            GameData.Instance.UpdateItemInfo("item02", (int)(gold.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));
            GameContext.Instance.st_vippoint += gold.vip_point; 
            if (SingletonScript<NGUIManager>.Instance.CurrentState is PaymentState)
                SingletonScript<NGUIManager>.Instance.GetState<PaymentState>().Reset(new object[] { "item02" });

        }
         
        if (productid.Contains("item01"))
        {
           
            int index = int.Parse(productid.Replace("item01", ""));
            Bucks buck = GameData.Instance.SelectAll<Bucks>()[index];
            GameData.Instance.UpdateItemInfo("item01", (int)(buck.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));
            GameContext.Instance.st_vippoint += buck.vip_point;
            if (SingletonScript<NGUIManager>.Instance.CurrentState is PaymentState)
                SingletonScript<NGUIManager>.Instance.GetState<PaymentState>().Reset(new object[] { "item01" });
        }


        if (productid.Contains("shop_goldbtn03"))
        {
            int index = int.Parse(productid.Replace("shop_goldbtn03", ""));
            // Only a remainder of 99 triggers the package reward, and other numbers change
            // nothing.
            if(index == 99)
            {
                GameData.Instance.UpdateLtoInfo(GameData.Instance.GetLtoInfoByKey(GameData.sPurchaseLtoKey));
                if (SingletonScript<NGUIManager>.Instance.CurrentState is PaymentState)
                    SingletonScript<NGUIManager>.Instance.GetState<PaymentState>().Reset(new object[] { TYPE_PACKAGE });
                LtoInfo info = GameData.Instance.GetLtoInfoByKey(GameData.sPurchaseLtoKey);
                DoodleLegion.Instance.UINext<RewardState>(info.name, GameData.Instance.GetItemInfos(info));
            }
             
        }
    }

    private void CreatePurchase()
    {
        // The object name must stay "PruchaseManager", the same value PurchaseProductsByID passes
        // to the Java side as purchaseObject. An existing object is reused.
        if (GameObject.Find("PruchaseManager") == null)
        {
            GameObject testObj = new GameObject();
            testObj.name = "PruchaseManager";
            testObj.AddComponent<PruchaseManager>();
        }
        else
        {
            Debug.Log("dbg--对象已存在");
        }
    }

    /// <summary>
    /// Logs the name of every descendant, depth-first.
    /// </summary>
    private void OnShowChild(Transform parent)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Debug.Log("!!父对象的名字是" + parent.name + "子对象的名字是" + parent.GetChild(i).name);
            OnShowChild(parent.GetChild(i));
        }
    }

    private void OnShowText(Transform parent)
    {
        // Logs the parent name, name and text of each UILabel under parent.
        UILabel[] texts = parent.GetComponentsInChildren<UILabel>();
        for (int i = 0; i < texts.Length; i++)
        {
            Debug.Log("!!字体父对象的名字是：" + texts[i].transform.parent.name + "字体的名字是：" + texts[i].transform.name + "字体是" + texts[i].text);
        }
    }

    private void PurchaseProductsByID(string productid)
    {
        Debug.Log("dbg--开始购买产品的ID是==" + productid);
        // Sets two static strings on the helper class that name the receiver object and the
        // PurchaseProductsSuccess method. It then calls the static payNew with the product ID on
        // the billing manager class. This only works on Android, where AndroidJavaClass can reach
        // these Java classes.
        AndroidJavaClass unityPlayer = new AndroidJavaClass("org.roid.purchase.PurchaseHelper");
        unityPlayer.SetStatic<string>("purchaseObject", "PruchaseManager");
        unityPlayer.SetStatic<string>("purchaseFunction", "PurchaseProductsSuccess");

        AndroidJavaClass huaweiPay = new AndroidJavaClass("org.roid.hms.billing.HMSBillingManager");
        huaweiPay.CallStatic("payNew",productid);
    }
}
