/*
 * Shows pop-up notices one at a time. Start subscribes OnToastEvent to UIToastEvent through
 * DoodleLegion, and OnDestroy removes it. OnToastEvent appends Queue notices, or hides the current
 * notice and puts a Now notice at the front. CheckAndProcess starts ProcessC only when nothing is
 * showing. ProcessC shows the head notice, waits its time in seconds, hides it and checks again,
 * so the list drains in order. Subclasses draw the notices through OnShow and OnHide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Legion;
using jalriNor.Unity;

namespace jalriNor.UI {
    public abstract class AbsUIToaster<T> : SingletonScript<T> where T : AbsUIToaster<T> {
        /// <summary>
        /// The notice now on screen, or null when none is; CheckAndProcess treats null as leave to
        /// start the next one.
        /// </summary>
        protected UIToastEvent uiToastEvent;
        public abstract void OnShow(UIToastEvent uiToastEvent);

        public abstract void OnHide(UIToastEvent uiToastEvent);

        /// <summary>
        /// Pending notices. The head stays in the list while it is shown, and only Hide removes it,
        /// so a finished notice is not picked again.
        /// </summary>
        protected List<UIToastEvent> uiToastEvents = new List<UIToastEvent>();
        protected AbsUIToaster() { }

        public virtual void Start() {
            DoodleLegion.Instance.EventRegister<UIToastEvent>(this.OnToastEvent);
        }

        public virtual void OnDestroy() {
            DoodleLegion.Instance.EventUnregister<UIToastEvent>(this.OnToastEvent);
        }

        /// <summary>
        /// Exceptions from the subclass are logged instead of thrown, so ProcessC still waits,
        /// hides and moves on after a failing OnShow.
        /// </summary>
        public virtual void Show(UIToastEvent ute) {
            try {
                uiToastEvent = ute;
                OnShow(ute);
            } catch (Exception e) {
                Devs.Logger.D(e);
            }
        }

        public virtual void Hide(UIToastEvent ute) {
            try {
                OnHide(ute);
                if (uiToastEvent == ute) {
                    uiToastEvent = null;
                }
                uiToastEvents.Remove(ute);
            } catch (Exception e) {
                Devs.Logger.D(e);
            }
        }

        private void CheckAndProcess() {
            if (uiToastEvents.Count > 0 && uiToastEvent == null) {
                UIToastEvent ute = uiToastEvents[0];
                StartCoroutine("ProcessC", ute);
            }
        }

        public virtual IEnumerator ProcessC(UIToastEvent ute) {
            Show(ute);
            yield return new WaitForSeconds(ute.time);
            Hide(ute);
            CheckAndProcess();
        }

        public void OnToastEvent(UIToastEvent ute) {
            lock (uiToastEvents) {
                switch (ute.toastType) {
                    case UIToastType.Now:
                        StopCoroutine("ProcessC");
                        Hide(uiToastEvent);
                        uiToastEvents.Insert(0, ute);
                        break;
                    case UIToastType.Queue:
                        uiToastEvents.Add(ute);
                        break;
                }
            }
            CheckAndProcess();
        }
    }
}
