using System;
using UnityEngine;
using Logger = jalriNor.Devs.Logger;

namespace jalriNor.Unity
{
    /// <summary>
    /// Receives the platform's messages and raises them as events. The Java side calls the
    /// receivers by name on the "_UnityHandler" object (UnitySendMessage, one string argument);
    /// on this host nothing sends them. The object is kept across scene loads, so subscribers keep
    /// their handlers.
    /// </summary>
    public class UnityHandler : SingletonScript<UnityHandler>
    {
        /// <summary>
        /// Platform notices without a value, sent by name.
        /// </summary>
        public enum Message
        {
            onFullScreenClosed,
        }

        /// <summary>
        /// PlayerPrefs key of a paid purchase not yet credited; the subscriber deletes it once the
        /// goods are given and replays it on the next start otherwise.
        /// </summary>
        private const string KEY_PENDING_PURCHASE = "AAA";

        public event Action<Message> onHandle;

        public event Action<int> onPurchaseSuccess;

        /// <summary>
        /// Server time, in seconds from TimeProvider's origin.
        /// </summary>
        public event Action<long> onGetServerTime;

        public override void Awake()
        {
            IsDontDestroy = true;
            base.Awake();
        }

        /// <summary>
        /// Receiver for a Message, given by name; unknown names are logged and dropped.
        /// </summary>
        public void OnHandle(string message)
        {
            Message value;
            try
            {
                value = (Message)Enum.Parse(typeof(Message), message);
            }
            catch (Exception ex)
            {
                Logger.D(ex);
                return;
            }

            if (onHandle != null)
            {
                onHandle(value);
            }
        }

        /// <summary>
        /// Receiver for a paid purchase, given as the item id. The id is stored before the event
        /// is raised, so a purchase is not lost if the game stops before it is credited.
        /// </summary>
        public void OnPurchaseSuccess(string id)
        {
            int value;
            if (!int.TryParse(id, out value))
            {
                Logger.D("UnityHandler.OnPurchaseSuccess: not an id: " + id);
                return;
            }

            PlayerPrefs.SetInt(KEY_PENDING_PURCHASE, value);
            if (onPurchaseSuccess != null)
            {
                onPurchaseSuccess(value);
            }
        }

        /// <summary>
        /// Receiver for the server time, given in seconds.
        /// </summary>
        public void OnGetServerTime(string seconds)
        {
            long value;
            if (!long.TryParse(seconds, out value))
            {
                Logger.D("UnityHandler.OnGetServerTime: not a time: " + seconds);
                return;
            }

            if (onGetServerTime != null)
            {
                onGetServerTime(value);
            }
        }
    }
}
