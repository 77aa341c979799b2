/*
 * Reads and clears handlers of events stored in the System.ComponentModel manner. The object keeps
 * an EventHandlerList in a non-public instance property named Events, and each event's key sits in
 * a non-public static field on T whose name is passed in. GetObjectEventList returns the handlers
 * under that key, or null whenever one of these pieces is missing; RemoveEvent removes each
 * handler it returns.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace jalriNor.Cs.Delegates {
    public class DelegateExtensions {

        public static void RemoveEvent<T>(T t, string eventName) {
            if (t == null) {
                return;
            }

            Delegate[] invocationList = GetObjectEventList(t, eventName);
            if (invocationList == null) {
                return;
            }
            EventHandlerList eventList = (EventHandlerList)t.GetType().GetProperty("Events", (BindingFlags.NonPublic | BindingFlags.Instance)).GetValue(t, null);
            // The key field is looked up on the static type T with these flags, so it must be
            // declared on T itself; static fields of base classes are not found this way.
            object key = typeof(T).GetField(eventName, BindingFlags.NonPublic | BindingFlags.Static).GetValue(t);
            foreach (Delegate dele in invocationList) {
                eventList.RemoveHandler(key, dele);
            }
        }

        public static Delegate[] GetObjectEventList<T>(T t, string eventName) {
            PropertyInfo propertyInfo = t.GetType().GetProperty("Events", (BindingFlags.NonPublic | BindingFlags.Instance));
            if (propertyInfo != null) {
                object eventlist = propertyInfo.GetValue(t, null);
                if (eventlist != null && eventlist is EventHandlerList) {
                    EventHandlerList eventList = (EventHandlerList)eventlist;
                    FieldInfo field = typeof(T).GetField(eventName, BindingFlags.NonPublic | BindingFlags.Static);
                    if (field == null) {
                        return null;
                    }
                    Delegate dele = eventList[field.GetValue(t)];
                    if (dele == null) {
                        return null;
                    }
                    return dele.GetInvocationList();
                }
            }
            return null;
        }

    }
}
