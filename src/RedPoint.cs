/*
 * Component that only holds one object reference in obj.
 */
using UnityEngine;

public class RedPoint : MonoBehaviour
{
    public object obj;    
}
