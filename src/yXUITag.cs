/*
 * Marks a GameObject with one public editable flag, which is true by default.
 */
using UnityEngine;

public class yXUITag : MonoBehaviour
{
    public bool editable = true;
}
