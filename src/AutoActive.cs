/*
 * On Awake, sets this object and its children active or inactive according to active.
 */
using UnityEngine;

public class AutoActive : MonoBehaviour
{
    public bool active;

    void Awake()
    {
        gameObject.SetActiveRecursively(active);
    }
}
