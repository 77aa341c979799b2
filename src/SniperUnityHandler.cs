/*
 * Routes native callbacks from UnityHandler into game actions. When a full-screen view closes, it
 * leaves QuitState; it also grants purchases and opens the daily screen once a server time
 * arrives. Only the first awakened instance subscribes, and at that point it replays a purchase id
 * left under the "AAA" pref. Purchase grants and the daily check both run after a delay through
 * the shared Handler, and the pref is cleared inside the delayed grant.
 */
using UnityEngine;
using System;
using jalriNor;
using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Async;

public class SniperUnityHandler : MonoBehaviour {

    public static bool sIsShowDaily;

    /// <summary>
    /// The one that listens. It sits on the kept boot object; the copy that a later load of the
    /// Loading scene wakes leaves with its object and must not replay the pending purchase again.
    /// </summary>
    private static SniperUnityHandler sInstance;

    static SniperUnityHandler() {
    }

    void Awake() {
        if (sInstance != null) {
            return;
        }
        sInstance = this;
        UnityHandler.Instance.onHandle += OnHandle;
        UnityHandler.Instance.onPurchaseSuccess += OnPurchaseSuccess;
        UnityHandler.Instance.onGetServerTime += OnGetServerTime;

        // -1 is the default when no purchase is pending; any id of 0 or above is handled like a
        // fresh success.
        var id = PlayerPrefs.GetInt("AAA", -1);
        if (id >= 0) {
            OnPurchaseSuccess(id);
        }
    }

    void OnDestroy() {
        // For a copy that returned early in Awake, these removals match no delegate and change
        // nothing.
        UnityHandler.Instance.onHandle -= OnHandle;
        UnityHandler.Instance.onPurchaseSuccess -= OnPurchaseSuccess;
        UnityHandler.Instance.onGetServerTime -= OnGetServerTime;
    }

    void Start() {

    }

    void OnHandle(UnityHandler.Message message) {
        Debug.Log("!! SniperUnityHandler OnHandle ==" + message);
        // Other messages are only logged.
        if (message == UnityHandler.Message.onFullScreenClosed) {
            var state = DoodleLegion.Instance.UICurrent();
            if (state.Key().Equals(typeof(QuitState).Name)) {
                DoodleLegion.Instance.UILast();
            }
        }
    }

    void OnPurchaseSuccess(int id) {
        Debug.Log("!! OnPurchaseSuccess ====" + id);

        // Ids 0–5 pick a Bucks row, 6–11 pick a Golds row and 12–15 pick the package. Any other id
        // grants nothing but still clears the pending key.
        SingletonScript<Handler>.Instance.HandleDelay(() => {
            switch (id) {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    var bucks = GameData.Instance.SelectAll<Bucks>()[id];
                    // The granted amount is the row count times the VIP diamond_extra, truncated,
                    // so a count of 100 at 1.5 gives 150.
                    GameData.Instance.UpdateItemInfo("item01", (int)(bucks.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));

                    GameContext.Instance.st_vippoint += bucks.vip_point;
                    if (NGUIManager.Instance.CurrentState is PaymentState) {
                        NGUIManager.Instance.GetState<PaymentState>().Reset(new object[] { "item01" });
                    }
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    // The id is offset by 6, so id 8 picks Golds row 2.
                    var golds = GameData.Instance.SelectAll<Golds>()[id - 6];
                    GameData.Instance.UpdateItemInfo("item02", (int)(golds.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));
                    GameContext.Instance.st_vippoint += golds.vip_point;
                    if (NGUIManager.Instance.CurrentState is PaymentState) {
                        NGUIManager.Instance.GetState<PaymentState>().Reset(new object[] { "item02" });
                    }
                    break;
                case 12:
                case 13:
                case 14:
                case 15:
                    // The package comes from GameData.sPurchaseLtoKey, not from the id.
                    GameData.Instance.UpdateLtoInfo(GameData.Instance.GetLtoInfoByKey(GameData.sPurchaseLtoKey));

                    if (NGUIManager.Instance.CurrentState is PaymentState) {
                        NGUIManager.Instance.GetState<PaymentState>().Reset(new object[] { "Package" });
                    }
                    var ltoInfo = GameData.Instance.GetLtoInfoByKey(GameData.sPurchaseLtoKey);

                    DoodleLegion.Instance.UINext<RewardState>(ltoInfo.name, GameData.Instance.GetItemInfos(ltoInfo));

                    break;
            }
            // The key is cleared only after the delayed grant has run.
            PlayerPrefs.DeleteKey("AAA");
        }, 0.4f);
    }

    public void OnGetServerTime(long time) {
        // This continues only when the daily data accepts the server time. One second later the UI
        // is unlocked, and the daily screen opens if the main screen is current and the MainPlay
        // tutorial is done.
        if (Global.Instance.daily.FromServer(time)) {
            SingletonScript<Handler>.Instance.HandleDelay(() => {
                NGUIManager.Instance.IsLocked = false;
                var state = DoodleLegion.Instance.UICurrent();
                if (state.Key().Equals(typeof(MainState).Name) && SniperTutorialManager.Instance.GetOrNew<MainPlay>().IsDone) {
                    DoodleLegion.Instance.UINext<DailyState>();
                }
            }, 1f);
        }
    }
}
