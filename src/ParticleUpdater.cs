/*
 * Keeps child particles moving while the time scale is below 0.1 by simulating them by hand with
 * real elapsed time multiplied by scale, in steps of at least 0.03 s. For example, 0.04 s of real
 * time advances them 0.06 s without restarting them.
 */
using UnityEngine;

public class ParticleUpdater : MonoBehaviour
{
    public ParticleSystem[] particleSystems;
    private float lastTime;
    private float time;

    public float scale = 1.5f;

    void Start()
    {
        lastTime = Time.realtimeSinceStartup;
        particleSystems = GetComponentsInChildren<ParticleSystem>();
    }

    void Update()
    {
        float passTime = Time.realtimeSinceStartup - lastTime;
        if (Time.timeScale < 0.1f && passTime > 0.03f)
        {
            time += passTime;
            for (int i = 0; i < particleSystems.Length; i++)
            {
                ParticleSystem ps = particleSystems[i];
                ps.Simulate(passTime * scale, false, false);
            }
            lastTime = Time.realtimeSinceStartup;
        }
        else if (Time.timeScale >= 0.1f)
        {
            lastTime = Time.realtimeSinceStartup;
        }
    }
}
