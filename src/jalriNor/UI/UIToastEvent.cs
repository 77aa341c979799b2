/*
 * Holds one toast request: its text, an optional icon, whether it interrupts or waits its turn,
 * and its display time in seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Legion;

namespace jalriNor.UI {
    public class UIToastEvent : jalriNor.Legion.Events.IEvent {
        public string content;
        public string icon;
        public UIToastType toastType = UIToastType.Queue;
        public float time = 5;
        /// <summary>
        /// The constructor always sets toastType and defaults it to Now, so a caller that omits it
        /// interrupts the toast on screen.
        /// </summary>
        public UIToastEvent(string content, string icon = null, UIToastType toastType = UIToastType.Now, float time = 5) {
            this.content = content;
            this.icon = icon;
            this.toastType = toastType;
            this.time = time;
        }
    }
}
