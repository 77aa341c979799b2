/*
 * Serializable data tree for UI configuration. A manager holds scenes, a scene holds states and a
 * state holds actions, and each level carries a name from AbsUIData.
 */
using System;
using System.Collections.Generic;

namespace jalriNor.UI.Data {
    public class AbsUIData {
        public string name;
    }

    [Serializable]
    public class UIActionData : AbsUIData {

    }

    [Serializable]
    public class UIManagerData : AbsUIData {
        public List<UISceneData> uiSceneDatas = new List<UISceneData>();
    }

    [Serializable]
    public class UISceneData : AbsUIData {
        public List<UIStateData> uiStateDatas = new List<UIStateData>();
    }

    [Serializable]
    public class UIStateData : AbsUIData {
        public List<UIActionData> uiActionDatas = new List<UIActionData>();
    }
}
