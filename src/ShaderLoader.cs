/*
 * Declares only three public name strings and no methods.
 */
using UnityEngine;
using jalriNor.Unity.Res;

public class ShaderLoader : MonoBehaviour
{
    public string nameHigh;
    public string nameMid;
    public string nameLow;
}
