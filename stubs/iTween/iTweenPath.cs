// Stand-in for iTween's iTweenPath: plain C# replacement, not iTween's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A named list of points for iTween to move along, set up on an object.</summary>
public class iTweenPath : MonoBehaviour
{
    static readonly Dictionary<string, iTweenPath> sPaths = new Dictionary<string, iTweenPath>();

    public string pathName = "";

    public List<Vector3> nodes = new List<Vector3>();

    /// <summary>Registers this path under pathName (any case), replacing one of the same name.</summary>
    public void AddToPath()
    {
        sPaths[(pathName ?? "").ToLowerInvariant()] = this;
    }
}
