using UnityEngine;

namespace jalriNor.Devs
{
    /// <summary>
    /// The game's log: D for debug lines and E for errors, written through Unity's Debug.
    /// </summary>
    public static class Logger
    {
        public static void D(object message)
        {
            Debug.Log(message);
        }

        public static void E(object message)
        {
            Debug.LogError(message);
        }
    }
}
