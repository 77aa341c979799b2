/*
 * Shared name constants for the UI root and the game object pool.
 */
using UnityEngine;

namespace jalriNor.UI {
    public class UIUtils {
        public const string UI = "_UI";
        public const string GAMEOBJECTPOOL = "_GameObjectPool";
    }
}
