/*
 * Detaches its object from its parent on Awake, leaving it at the scene root.
 */
using UnityEngine;

public class AutoSeparate : MonoBehaviour {
    void Awake()
    {
        transform.parent = null;
    }
}
