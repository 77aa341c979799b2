using System;
using UnityEngine;
using Logger = jalriNor.Devs.Logger;

namespace jalriNor.Cs {

    /// <summary>
    /// Analytics events, one method each. Every event goes to the host's analytics through the
    /// platform bridge, named as the method, with its values as name/value pairs; outside
    /// Android, or on any bridge failure, it is logged and dropped.
    /// </summary>
    public class FlurryLogger : Singleton<FlurryLogger> {

        private FlurryLogger() {
        }

        /// <summary>
        /// The player reached this level.
        /// </summary>
        public void Level(int level) {
            LogEvent("Level", "level", level.ToString());
        }

        /// <summary>
        /// The player's current VIP tier index, sent whenever the VIP points are written.
        /// </summary>
        public void VIP(int vipIndex) {
            LogEvent("VIP", "vipIndex", vipIndex.ToString());
        }

        /// <summary>
        /// A mission was started for the first time.
        /// </summary>
        public void Mission_First_Start(string missionId) {
            LogEvent("Mission_First_Start", "missionId", missionId);
        }

        /// <summary>
        /// A mission was completed for the first time.
        /// </summary>
        public void Mission_First_Complete(string missionId) {
            LogEvent("Mission_First_Complete", "missionId", missionId);
        }

        /// <summary>
        /// A mission already completed was started again.
        /// </summary>
        public void Mission_Retry_Start(string missionId) {
            LogEvent("Mission_Retry_Start", "missionId", missionId);
        }

        /// <summary>
        /// A mission already completed was completed again.
        /// </summary>
        public void Mission_Retry_Complete(string missionId) {
            LogEvent("Mission_Retry_Complete", "missionId", missionId);
        }

        public void Tutorial_Start(string tutorial) {
            LogEvent("Tutorial_Start", "tutorial", tutorial);
        }

        public void Tutorial_Complete(string tutorial) {
            LogEvent("Tutorial_Complete", "tutorial", tutorial);
        }

        /// <summary>
        /// A daily login reward or the VIP extra was claimed.
        /// </summary>
        public void Daily_Reward(string reward) {
            LogEvent("Daily_Reward", "reward", reward);
        }

        /// <summary>
        /// A daily challenge reward was claimed.
        /// </summary>
        public void Daily_Task(string taskId) {
            LogEvent("Daily_Task", "taskId", taskId);
        }

        /// <summary>
        /// A limited-time offer was bought.
        /// </summary>
        public void LTO(string offer) {
            LogEvent("LTO", "offer", offer);
        }

        /// <summary>
        /// A click on the festival panel, with the completion of its four soccer events.
        /// </summary>
        public void Soccer(string button, string event1, string event2, string event3, string event4) {
            LogEvent("Soccer", "button", button, "event1", event1, "event2", event2, "event3", event3, "event4", event4);
        }

        /// <summary>
        /// Gold ran short; where is the screen and the last click.
        /// </summary>
        public void Gold_Out(string where) {
            LogEvent("Gold_Out", "where", where);
        }

        public void Gold_Spent(string where, string count) {
            LogEvent("Gold_Spent", "where", where, "count", count);
        }

        /// <summary>
        /// Cash ran short; where is the screen and the last click.
        /// </summary>
        public void Cash_Out(string where) {
            LogEvent("Cash_Out", "where", where);
        }

        public void Cash_Spent(string where, string count) {
            LogEvent("Cash_Spent", "where", where, "count", count);
        }

        public void Download_Start(string asset) {
            LogEvent("Download_Start", "asset", asset);
        }

        public void Download_Complete(string asset) {
            LogEvent("Download_Complete", "asset", asset);
        }

        /// <summary>
        /// A button click on the mission-failed screen.
        /// </summary>
        public void btm_Result_Fail(string button) {
            LogEvent("btm_Result_Fail", "button", button);
        }

        /// <summary>
        /// A button click on the main screen.
        /// </summary>
        public void btn_MainPage(string button) {
            LogEvent("btn_MainPage", "button", button);
        }

        /// <summary>
        /// A button click while playing.
        /// </summary>
        public void btn_Play(string button) {
            LogEvent("btn_Play", "button", button);
        }

        /// <summary>
        /// A button click on the mission screen.
        /// </summary>
        public void btn_Mission(string button) {
            LogEvent("btn_Mission", "button", button);
        }

        /// <summary>
        /// A button click on the weapon type screen.
        /// </summary>
        public void btn_Weapon(string button) {
            LogEvent("btn_Weapon", "button", button);
        }

        public void Paint_Buy(string paintId) {
            LogEvent("Paint_Buy", "paintId", paintId);
        }

        public void Paint_Refill(string paintId) {
            LogEvent("Paint_Refill", "paintId", paintId);
        }

        /// <summary>
        /// An achievement reward was claimed.
        /// </summary>
        public void Achievement(string achievementId) {
            LogEvent("Achievement", "achievementId", achievementId);
        }

        /// <summary>
        /// The VIP page was opened; from is the screen it was opened from.
        /// </summary>
        public void open_Vip(string from) {
            LogEvent("open_Vip", "from", from);
        }

        /// <summary>
        /// A button click on a guide dialog.
        /// </summary>
        public void GuideInfo(string guide, string button) {
            LogEvent("GuideInfo", "guide", guide, "button", button);
        }

        /// <summary>
        /// Power-ups were bought; the id is followed by the count.
        /// </summary>
        public void POWER_UP(string powerUp) {
            LogEvent("POWER_UP", "powerUp", powerUp);
        }

        /// <summary>
        /// A weapon was bought.
        /// </summary>
        public void Weapon(string weaponId) {
            LogEvent("Weapon", "weaponId", weaponId);
        }

        /// <summary>
        /// Sends one event to the host; parameters alternate name and value.
        /// </summary>
        private void LogEvent(string eventId, params string[] parameters) {
            try {
                var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
                activityInstance.Call("logEvent", eventId, parameters);
            } catch (Exception ex) {
                Logger.D(ex);
            }
        }
    }
}
