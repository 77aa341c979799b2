/*
 * A serializable key-value map kept as two parallel lists, where index i in keys pairs with index
 * i in values. Every lookup is a linear search, and Remove takes out the same index from both
 * lists to keep them aligned.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class UnityDictionary<TKey, TValue>
{

    //可以序列化的字典类，对字典侵入比较大,遍历修改参数等方法更加友好
    [SerializeField]
    public List<TKey> keys = new List<TKey>();
    [SerializeField]
    public List<TValue> values = new List<TValue>();


    #region 需要自己重写的方法

    /// <summary>
    /// An existing key keeps its slot and only its value is replaced, so order stays insertion
    /// order and Add never creates duplicates.
    /// </summary>
    public void Add(TKey key, TValue value)
    {
        int keyIndex = keys.IndexOf(key);
        if (keyIndex >= 0)
        {
            keys[keyIndex] = key;
            values[keyIndex] = value;
            return;
        }
            
        keys.Add(key);
        values.Add(value);
    }

    public bool ContainsKey(TKey key)
    {
        return keys.Contains(key);
    }

    public bool Remove(TKey key)
    {
        if (!keys.Contains(key))
            return false;
        int index = keys.IndexOf(key);
        keys.RemoveAt(index);
        values.RemoveAt(index);
        return true;
    }

    public bool TryGetValue(TKey key, out TValue value)
    {
        // If the lists have different lengths, both are emptied and the lookup fails, so unequal
        // edits through keys or values lose all entries.
        if (keys.Count != values.Count)
        {
            keys.Clear();
            values.Clear();
            value = default(TValue);
            return false;
        }

        if (!keys.Contains(key))
        {
            value = default(TValue);
            return false;
        }

        int index = keys.IndexOf(key);
        value = values[index];
        return true;
    }

    public TValue this[TKey key]
    {
        // A missing key yields default(TValue), e.g. 0 or null, instead of throwing.
        get
        {
            TValue value = default(TValue);
            TryGetValue(key,out value);
            return value;
        }
        set
        {
            Add(key, value);
        }
    }

    /// <summary>
    /// Returns the live lists, so changes through them alter the map.
    /// </summary>
    public ICollection<TKey> Keys
    {
        get
        {
            return keys;
        }
    }

    public ICollection<TValue> Values
    {
        get
        {
            return values;
        }
    }

    #endregion



    #region 与直接暴露keys和values列表相同的方法

    public TKey GetKey(int i)
    {
        return keys[i];
    }

    public void SetKey(int i , TKey key)
    {
        keys[i] = key;
    }

    public TValue GetValue(int i)
    {
        return values[i];
    }

    public void SetValue(int i , TValue value)
    {
        values[i] = value;
    }

    public void Clear()
    {
        keys.Clear();
        values.Clear();
    }

    #endregion



    #region 基本系统方法

    public int Count
    {
        get
        {
            return keys.Count;
        }
    }

    public bool IsReadOnly
    {
        get
        {
            return false;
        }
    }
    #endregion

}
