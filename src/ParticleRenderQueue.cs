/*
 * Each Update puts the renderer's shared material one render-queue slot below the widget's draw
 * call, so it draws just before that widget; with runOnlyOnce it stops after one update in play
 * mode but keeps running in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParticleRenderQueue : MonoBehaviour
{
    public int renderQueue = 3000;
    public bool runOnlyOnce = false;

    public UIWidget uw;

    void Start()
    {

    }

    void Update()
    {

        if (renderer != null && renderer.sharedMaterial != null && uw != null && uw.drawCall != null)
        {
            renderer.sharedMaterial.renderQueue = uw.drawCall.renderQueue - 1;
        }

        if (runOnlyOnce && Application.isPlaying)
            enabled = false;
    }
}
