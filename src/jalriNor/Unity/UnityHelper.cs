/*
 * Static helpers for Unity vectors and layers. Vectors turn into underscore-joined strings with
 * two decimals and back, layer names become bit masks or are tested against them, and a layer can
 * be set on a whole transform tree.
 */
using UnityEngine;
using System;
using System.Text;
using System.Linq;

namespace jalriNor.Unity{
public class UnityHelper
{
        
        public const char SPLIT_COMMA = ',';
        public const char SPLIT_UNDERLINE = '_';

	public UnityHelper ()
	{
	}

    /// <summary>
    /// (1.234, 0, -2.5) becomes 1.23_0.00_-2.50; digits past two decimals are lost, so a round trip
    /// is not exact.
    /// </summary>
    public static string Vector3ToStr(Vector3 v)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(v.x.ToString("0.00"));
        sb.Append('_');
        sb.Append(v.y.ToString("0.00"));
        sb.Append('_');
        sb.Append(v.z.ToString("0.00"));
        return sb.ToString();
    }

    /// <summary>
    /// A null or empty string gives the zero vector; otherwise the first three underscore parts are
    /// read with the invariant culture.
    /// </summary>
    public static Vector3 StrToVector3(string str)
    {
        Vector3 v = default(Vector3);
        if (!string.IsNullOrEmpty(str))
        {
            string[] strs = str.Split('_');
            v.x =float.Parse(strs[0], System.Globalization.CultureInfo.InvariantCulture);
            v.y = float.Parse(strs[1], System.Globalization.CultureInfo.InvariantCulture);
            v.z = float.Parse(strs[2], System.Globalization.CultureInfo.InvariantCulture);
        }
        return v;
    }

    public static string Vector2ToStr(Vector2 v)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(v.x.ToString("0.00"));
        sb.Append('_');
        sb.Append(v.y.ToString("0.00"));
        return sb.ToString();
    }

    /// <summary>
    /// Reads the first two underscore parts with the invariant culture.
    /// </summary>
    public static Vector2 StrToVector2(string str)
    {
        Vector2 v = default(Vector3);
        string[] strs = str.Split('_');
        v.x = float.Parse(strs[0], System.Globalization.CultureInfo.InvariantCulture);
        v.y = float.Parse(strs[1], System.Globalization.CultureInfo.InvariantCulture);
        return v;
    }


	/// <summary>
	/// 不监听层播放
	/// </summary>
	/// <param name="layerNames"></param>
    public static int IgnoreLayers(params string[] layerNames)
    {
        // Sets one bit per named layer and returns the complement, so layers 8 and 9 give ~0x300,
        // a mask of every other layer. The & 0x1f keeps the shift in 0 to 31; an unknown name, for
        // which NameToLayer returns -1, maps to bit 31.
        int layer = 0;
        for (int i = 0; i < layerNames.Length; i++)
        {
			layer |= 1 <<( LayerMask.NameToLayer(layerNames[i]) & 0x1f);
        }
        return ~layer;
    }
	/// <summary>
	/// 图形层
	/// </summary>
	/// <returns></returns>
    public static int Layers(params string[] layerNames)
    {
        // Same bit building as IgnoreLayers without the complement: layers 8 and 9 give 0x300.
        int layer = 0;
        for (int i = 0; i < layerNames.Length; i++)
        {
            layer |= 1 << (LayerMask.NameToLayer(layerNames[i]) & 0x1f);
        }
        return layer;
    }

    /// <summary>
    /// 设置游戏物体层和子物体层
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="layer"></param>
	public static void SetLayer(Transform trans,string layer)
	{
        // Resolves the name to an index and delegates to the recursive overload.
        SetLayer(trans, LayerMask.NameToLayer(layer));
	}

    /// <summary>
    /// 设置游戏物体层和子物体层
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="layer"></param>
    public static void SetLayer(Transform trans, int layer)
    {
        // Sets this object first, then recurses depth-first into every child, so the whole
        // hierarchy under trans ends up on the same layer.
        trans.gameObject.layer = layer;
        for (int i = 0; i <  trans.GetChildCount(); i++)
	    {
            SetLayer(trans.GetChild(i), layer);
	    }
    }

	/// <summary>
	/// 是否为某层的对象
	/// </summary>
	/// <returns><c>true</c>, if layer was ised, <c>false</c> otherwise.</returns>
	/// <param name="go">Go.</param>
	/// <param name="layer">Layer.</param>
    public static bool IsLayer(GameObject go, string layer)
    {
        return IsLayer(go,  LayerMask.NameToLayer(layer));
    }

    /// <summary>
    /// 是否为某层的对象
    /// </summary>
    /// <param name="go"></param>
    /// <param name="layer"></param>
    /// <returns></returns>
    public static bool IsLayer(GameObject go, int layer)
    {
        return go.layer == layer;
    }


    /// <summary>
    /// 监听层中是否含有特定的层
    /// </summary>
    /// <param name="layerMask"></param>
    /// <param name="layerName"></param>
    /// <returns></returns>
    public static bool ContaisLayer(LayerMask layerMask,string layerName)
    {
		return ContainsLayer(layerMask,LayerMask.NameToLayer(layerName));
    }

	/// <summary>
	/// 监听层中是否含有特定的层
	/// </summary>
	/// <param name="layerMask"></param>
	/// <param name="layer"></param>
	/// <returns></returns>
	public static bool ContainsLayer(LayerMask layerMask,int layer)
	{
		// Shift binds tighter than &, so this tests bit layer of the mask: mask 0x300 with layer 9
		// gives true, with layer 10 false.
		return (layerMask.value & 1 << layer) != 0 ;
    }
	
	/// <summary>
	/// 同引用的问题
	/// </summary>
	/// <returns>The copy.</returns>
	/// <param name="item">Item.</param>
	public static Vector4 Clone(Vector4 item)
	{
		return new Vector4(){x=item.x,y=item.y,z=item.z,w=item.w};
	}
	
	/// <summary>
	/// 同引用的问题
	/// </summary>
	/// <returns>The copy.</returns>
	/// <param name="item">Item.</param>
	public static Vector3 Clone(Vector3 item)
	{
		return new Vector3(){x=item.x,y=item.y,z=item.z};
	}
	
	/// <summary>
	/// 同引用的问题
	/// </summary>
	/// <returns>The copy.</returns>
	/// <param name="item">Item.</param>
	public static Vector2 Clone(Vector2 item)
	{
		return new Vector2(){x=item.x,y=item.y};
	}

    public static bool IsNaN(Vector3 vector3)
    {
        // True if any one component is NaN.
        return float.IsNaN(vector3.x) || float.IsNaN(vector3.y) || float.IsNaN(vector3.z);
    }
    }
}
