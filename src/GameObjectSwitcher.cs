/*
 * While enabled, switches between two groups of GameObjects every time seconds. When state is
 * true, a pass activates group1 and deactivates group2, then flips state, so on each tick the two
 * groups trade visibility.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameObjectSwitcher : MonoBehaviour
{
    public List<GameObject> group1;
    public List<GameObject> group2;
    public float time;
    public bool state;

    void OnEnable()
    {
        // The coroutine is started by name, so stopping it by name in OnDisable halts it.
        StartCoroutine("SwitchC");
    }

    void OnDisable()
    {
        StopCoroutine("SwitchC");
    }

    IEnumerator SwitchC()
    {
        while (enabled)
        {
            for (int i = 0; i < group1.Count; i++)
            {
                group1[i].SetActiveRecursively(state);
            }
            for (int i = 0; i < group2.Count; i++)
            {
                group2[i].SetActiveRecursively(!state);
            }
            // State is flipped after it is applied, so the stored value is the one the next tick
            // will apply.
            state = !state;
            yield return new WaitForSeconds(time);
        }
    }
}
