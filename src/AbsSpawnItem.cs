/*
 * Base for spawned scene items configured from SpawnInfo. WakeUp activates the object, initializes
 * spawnInfo and attaches the item under another spawned item named by parentPath. Each Update
 * advances spawnInfo and handles at most one ready AI trigger. OnEventTrigger messages look up the
 * triggers for an event and start a pending delayed-event timer. Each trigger then either forwards
 * an event to another item or runs through OnAITrigger, which subclasses override.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using jalriNor.Unity;

public abstract class AbsSpawnItem : AbsItem
{
    /// <summary>
    /// Pairs an event with the AI action it runs; ToString joins them as "event-action".
    /// </summary>
    [System.Serializable]
    public class AITriggerDescription
    {
        public string aiEvent; //触发事件
        public string aiAction; //执行的AI

        public override string ToString()
        {
            return aiEvent + "-" + aiAction;
        }
    }

    public bool ignore;
    public bool awake;

    public SpawnInfo spawnInfo;
    public jalriNor.Excel.CharacterInfo characterInfo;
    public PropertyInfo propertyInfo;

    [SpawnInfo.More]
    public string parentPath;
    public AbsSpawnItem parentItem;

    protected AbsSpawnItem() { }

    public virtual void WakeUp()
    {
        gameObject.SetActiveRecursively(true);
        spawnInfo.Init();

        // parentPath names a spawned item, optionally followed by one child after a dot.
        // "Truck.Seat" attaches under the Seat child of item Truck. With more dots only the first
        // two parts are used.
        if (!string.IsNullOrEmpty(parentPath))
        {
            //初始化物体父亲
            string parent = parentPath;
            string subParent = string.Empty;

            if (parentPath.Contains("."))
            {
                string[] parents = parentPath.Split('.');
                parent = parents[0];
                subParent = parents[1];
            }

            parentItem = SpawnManager.Instance.GetSpawnItem(parent);

            Transform parentTrans = !string.IsNullOrEmpty(subParent) ?
                parentItem.transform.Find(subParent) : parentItem.transform;

            // The item is snapped to the parent's origin with zero local rotation, replacing its
            // own placement.
            transform.parent = parentTrans;
            transform.localPosition = Vector3.zero;
            transform.localEulerAngles = Vector3.zero;
        }
    }

    public virtual void WakeUpClone() { }

    public virtual void Update()
    {
        spawnInfo.Update();
        // At most one trigger is handled per Update call.
        SpawnInfo.AbsAITrigger aiTrigger = spawnInfo.NextAITrigger();
        if (aiTrigger != null)
        {
            OnAITrigger(aiTrigger);
        }
    }

    public virtual void OnAITrigger(SpawnInfo.AbsAITrigger aiTrigger) { }

    public override void Handle<T>(IMessageHandler source,
        SwitchMessage<MessageType, T> switchMessage, params object[] messages)
    {
        switchMessage
        .Case<string>(MessageType.OnEventTrigger,
        aiEvent =>
        {
            var aiTriggers = spawnInfo.FindAITriggersByEvent(aiEvent);

            //激活对应延时事件计时器
            var key = aiEvent.Split('+')[0];
            // Text after the first '+' is dropped for the timer key, so "Alarm+2" uses timer
            // "Alarm". Only a negative time is set to 0 and reported through EventTriggered, so a
            // repeated event does not restart a timer already at 0 or above.
            if (spawnInfo.eventTimes.ContainsKey(key) && spawnInfo.eventTimes[key] < 0)
            {
                spawnInfo.eventTimes[key] = 0;
                spawnInfo.EventTriggered();
            }

            for (int i = 0; i < aiTriggers.Count; i++)
            {
                var aiTrigger = aiTriggers[i];
                //---判断是否触发---
                if (aiTrigger == null || (aiTrigger.once && aiTrigger.triggered)) continue;
                {
                    //向其他物体发送触发事件
                    if (aiTrigger.aiAction.Contains("SendEvent"))
                    {
                        //以SendEvent开头并且带有参数，按参数发送
                        string[] actions = aiTrigger.aiAction.Split(':');
                        // An action like "SendEvent:Door*Open" sends event Open to the spawned
                        // item Door. Without a colon the whole action is split on '*'.
                        string action = actions[0];
                        string eventAction = actions.Length <= 1 ? actions[0] : actions[1];

                        string[] itemEvents = eventAction.Split('*');
                        AbsSpawnItem item = SpawnManager.Instance.GetSpawnItem(itemEvents[0]);
                        item.Handle(this, MessageType.OnEventTrigger, itemEvents[1]);
                    }
                    else
                    {
                        OnAITrigger(aiTrigger);
                    }
                }
            }

            // The handler gives the switch no result value.
            return default(T);
        });


        // The base handler runs for every message, including OnEventTrigger.
        base.Handle(source, switchMessage, messages);
    }

    public virtual void LoadFromSpawnInfo()
    {
        SpawnInfo.FromMore(spawnInfo.more, this);
    }

    /// <summary>
    /// Turns an asset path into a Resources-relative name without extension:
    /// "Assets/Resources/Npc/Guard.prefab" becomes "Npc/Guard".
    /// </summary>
    public static string GetResPath(string assetPath)
    {
        return assetPath.Replace("Assets/Resources/", string.Empty).Replace(".prefab", string.Empty);
    }
}
