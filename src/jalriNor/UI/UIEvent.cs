/*
 * Sends its configured action and value, with itself as the source, to the UIActionHandler
 * singleton when DoAction is called.
 */
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.UI {
    public class UIEvent : MonoBehaviour {

        public UIAction uiAction;
        public string actionValue;
        public void DoAction() {
            UIActionHandler.Instance.HandleAction(uiAction, actionValue, this);
        }
    }
}
