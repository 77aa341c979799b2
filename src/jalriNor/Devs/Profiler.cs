/*
 * Times code sections with Stopwatch and logs elapsed milliseconds through Logger.D. Untagged
 * calls share one static stopwatch, while tagged calls keep one stopwatch per tag, so several
 * sections can be timed at once. A start must come before its stop; both return the message they
 * built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace jalriNor.Devs
{
    public class Profiler
    {

        static System.Diagnostics.Stopwatch stopWatch;
        static Dictionary<string, System.Diagnostics.Stopwatch> stopWatchs = new Dictionary<string, Stopwatch>();
        
        public static string StartTrace()
        {
            string msg = "StartTrace....................................";
            Logger.D (msg);

            // Each untagged start replaces the stopwatch, so starting twice before a stop discards
            // the first timing.
            stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Reset();
            stopWatch.Start();

            return msg;
        }

        public static string StopTrace()
        {
            string msg = "StopTrace....................................";
            if (stopWatch != null)
            {
                stopWatch.Stop();
                msg = "StopTrace....................................Total Use:" + stopWatch.ElapsedMilliseconds + "ms";
                Logger.D (msg);
            }

            return msg;
        }


        public static string StartTrace( string tag )
        {
            string msg = tag + " StartTrace....................................";
            Logger.D (msg);

            System.Diagnostics.Stopwatch w = null;
            if (!stopWatchs.TryGetValue (tag, out w)) {
				w = new System.Diagnostics.Stopwatch();
				stopWatchs[tag] = w;
            }
            // The tag's stopwatch is reused, so without Reset the time would add onto earlier runs
            // of the same tag.
            w.Reset();
            w.Start();

            return msg;
        }

        public static string StopTrace( string tag )
        {
            string msg = tag + " StopTrace....................................";
            System.Diagnostics.Stopwatch w = null;

            // An unknown tag returns the plain message with no total and logs nothing.
            if (stopWatchs.TryGetValue (tag, out w) )
            {
                w.Stop();
                msg = tag + " StopTrace....................................Total Use:" + w.ElapsedMilliseconds + "ms";
                Logger.D (msg);
            }

            return msg;
        }

        public static void StartTrace( string tag ,Action action, int loopCount = 10000 )
        {
            StartTrace (tag);

            // The total covers all loopCount calls: 10000 calls of 0.05 ms each log about 500ms. A
            // loopCount of zero or less never calls action.
            for (int i = 0; i < loopCount; i++) {
                action ();
            }

            StopTrace (tag);
        }
        
    }
}
