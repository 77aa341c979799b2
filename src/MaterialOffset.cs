/*
 * Each frame, copies the current value of a TweenVector2 into the texture offset of every listed
 * property on one material.
 */
using UnityEngine;
using jalriNor.Unity.GameObjects;
using jalriNor.Unity.Res;
using System.Collections.Generic;

public class MaterialOffset : MonoBehaviour
{
    public Material material;
    public List<string> propertyNames;
    public Vector2 offset;
    public TweenVector2 tweenVector2;
    private bool ownsMaterial;

    void Start()
    {
        // With no material assigned, renderer.material gives a per-renderer copy, which this
        // component then owns and destroys in OnDestroy.
        if (material == null) {
            material = GetComponent<MeshRenderer>().material;
            ownsMaterial = true;
        }
        if (tweenVector2 == null) {
            tweenVector2 = GetComponent<TweenVector2>();
        }
    }

    void Update()
    {
        offset = tweenVector2.current;
        for (int i = 0; i < propertyNames.Count; i++) {
            string propertyName = propertyNames[i];
            material.SetTextureOffset(propertyName, offset);
        }
    }

    void OnDestroy()
    {
        if (ownsMaterial && material != null) {
            Destroy(material);
        }
    }
}
