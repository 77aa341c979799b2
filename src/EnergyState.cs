/*
 * Runs the energy refill dialog. It shows the current item03 count against its limit and a live
 * countdown from the "TIMER_ENERGY" background timer, and it refills energy through a video
 * callback. Init registers two event handlers and a per-frame Update, and Destroy removes the same
 * three, so the two methods must stay paired. OnBgTimer, Reset and Update all read and may replace
 * the one stored timer reference.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

/// <summary>
///     能量补充界面
/// </summary>
public class EnergyState : AbsSniperDialogState
{

    private TimeProvider.BgTimer energyTimer;

    private UILabel timeLabel;

    public EnergyState()
    {
    }

    public override void Init()
    {
        DoodleLegion.Instance.EventRegister<ItemInfo>(OnItemInfo);
        DoodleLegion.Instance.EventRegister<TimeProvider.BgTimer>(OnBgTimer);
        SingletonScript<Handler>.Instance.AddUpdateAction(Update);
        AddCompHolder(new NGUICompHolder("energy_01panel", new Vector2(0.5f, 0.52f), Vector2.one));

        energyTimer = TimeProvider.Instance.GetBgTimer("TIMER_ENERGY");
        timeLabel = GetCompHolder("energy_01panel").GetComponent<UILabel>("energy_01_panel01/energy_01_itemtxt1");

        // Fills the count label once when the dialog opens, because otherwise OnItemInfo runs only
        // when an ItemInfo event arrives.
        ItemInfo info = GameData.Instance.GetItemInfo("item03");
        OnItemInfo(info);
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            case "energy_01_goldbtn02":
                Debug.Log("dbg--开始点击补充能量按钮：" + go.name + "Num:" + 0);
                Debug.Log("dbg--补充能量--");
                // The callback does not read its flag, so energy is added and the dialog is closed
                // whenever the video callback fires.
                PruchaseManager._Instance.OnShowVideCallBack((bool iswatch)=>{
                    GameData.Instance.AddEnergy();
                    DoodleLegion.Instance.UILast();
                }); 
                break;
            case "energy_01_close":
                Debug.Log("dbg--开始点击补充能量按钮：" + go.name + "Num:" + 1);
                DoodleLegion.Instance.UILast();
                break;
        }
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        Debug.Log("dbg--EnergyState--Reset==");
        // The timer is reset first and then looked up again, so energyTimer points at the timer as
        // it is after the reset.
        Global.ResetEnergyTimer();
        energyTimer = TimeProvider.Instance.GetBgTimer("TIMER_ENERGY");
        // Puts the panel into its free-with-video look: the price text is fixed and the
        // energy_01_gold03 sibling of the time label is hidden.
        GetCompHolder("energy_01panel").GetComponent<UILabel>("energy_01_panel01/energy_01_nub02").text = "看视频免费";
        timeLabel.transform.parent.Find("energy_01_gold03").gameObject.SetActive(false);
    }

    public override void Destroy()
    {
        base.Destroy();
        DoodleLegion.Instance.EventUnregister<ItemInfo>(OnItemInfo);
        DoodleLegion.Instance.EventUnregister<TimeProvider.BgTimer>(OnBgTimer);
        SingletonScript<Handler>.Instance.RemoveUpdateAction(Update);
    }

    private void OnItemInfo(ItemInfo itemInfo)
    {
        switch (itemInfo.ID)
        {
            case "item03":
                // Only item03 events change the label, and all other IDs are ignored. The text is
                // count over limit, so a count of 3 and a limit of 5 show "3/5".
                GetCompHolder("energy_01panel").GetComponent<UILabel>("energy_01_panel01/energy_01_itemtxt2").text = itemInfo.count + "/" + itemInfo.count_limit;
                break;
        }
    }

    private void OnBgTimer(TimeProvider.BgTimer bgTimer)
    {
        if (bgTimer.key.Equals("TIMER_ENERGY"))
        {
            energyTimer = bgTimer;
        }
    }

    private void Update()
    {
        // Runs every frame through the Handler update action. A time string containing "-" counts
        // as no running countdown: the label is cleared and the timer is looked up again, so a
        // restarted timer appears on the next frame.
        if (energyTimer != null && !energyTimer.GetTimeStr().Contains("-"))
        {
            timeLabel.text = energyTimer.GetTimeStr();

        }
        else
        {
            timeLabel.text = string.Empty;
            energyTimer = TimeProvider.Instance.GetBgTimer("TIMER_ENERGY");
        }
    }
    private void OnShowChild(Transform parent)
    {
        // Logs the name of every descendant of parent, depth-first, by recursing into each child.
        for (int i = 0; i < parent.childCount; i++)
        {
            Debug.Log("!!父对象的名字是" + parent.name + "子对象的名字是" + parent.GetChild(i).name);
            OnShowChild(parent.GetChild(i));
        }
    }

    private void OnShowText(Transform parent)
    {
        UILabel[] texts = parent.GetComponentsInChildren<UILabel>();
        for (int i = 0; i < texts.Length; i++)
        {
            Debug.Log("!!字体父对象的名字是：" + texts[i].transform.parent.name + "字体的名字是：" + texts[i].transform.name + "字体是" + texts[i].text);
        }
    }

}
