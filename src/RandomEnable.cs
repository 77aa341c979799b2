/*
 * Switches the target behaviour on and off without end, starting on, each spell lasting a random 3
 * to 5 seconds.
 */
using UnityEngine;
using System.Collections;

public class RandomEnable : MonoBehaviour
{

    public MonoBehaviour monoBehaviour;

    void Start()
    {
        StartCoroutine(RandomC());
    }

    IEnumerator RandomC()
    {
        while (true)
        {
            monoBehaviour.enabled = true;
            yield return new WaitForSeconds(UnityEngine.Random.Range(3f, 5f));
            monoBehaviour.enabled = false;
            yield return new WaitForSeconds(UnityEngine.Random.Range(3f, 5f));
        }
    }
}
