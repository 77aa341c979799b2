/*
 * Maps a scene name to a new default parameter object.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity.Scenes;

public class GameSceneParam : ISceneParam
{
    private static Dictionary<string, int> sm;
    public static T GetSceneParamDebug<T>(string sceneName) where T : ISceneParam
    {
        ISceneParam sparam = null;

        if (sceneName != null)
        {
            if (sm == null)
            {
                // The lookup table is built once, on the first call with a non-null name.
                sm = new Dictionary<string, int>(2);
                sm.Add("Main", 0);
                sm.Add("Playing", 1);
            }

            int i;
            if (sm.TryGetValue(sceneName, out i))
            {
                switch (i)
                {
                    case 0:
                        sparam = new MainSceneParam
                        {
                            nextState = MainSceneParam.STATE_MAIN
                        };
                        break;
                    case 1:
                        sparam = new PlayingSceneParam();
                        break;
                }
            }
        }

        // Null comes back for a null or unknown name; T must fit the created type or the cast
        // throws.
        return (T) sparam;
    }
}
