/*
 * Staggers child particle systems: one random base of 0.1 to 0.4 plus 0.5 per index, so a base of
 * 0.2 gives 0.2, 0.7 and 1.2.
 */
using UnityEngine;

public class ParticleRandomDelay : MonoBehaviour
{

    private float min = 0.1f;
    private float max = 0.4f;

    private void Awake()
    {
        ParticleSystem[] pss = GetComponentsInChildren<ParticleSystem>();
        float randomDelay = Random.Range(min, max);
        for (int i = 0; i < pss.Length; i++)
        {
            pss[i].startDelay = randomDelay + i * .5f;
        }
    }
}
