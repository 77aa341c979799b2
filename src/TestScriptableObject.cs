/*
 * Gives lazy, cached access to the TestData resource asset, which holds an integer list.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestScriptableObject : ScriptableObject {

    public List<int> intList;

    private static TestScriptableObject _instance;
    public static TestScriptableObject Instance
    {
        get
        {
            // If loading returns null, the next access calls Resources.Load again.
            return _instance ?? (_instance = Create());
        }
    }

    private static TestScriptableObject Create()
    {
        return Resources.Load("TestData", typeof (TestScriptableObject)) as TestScriptableObject;
    }
}
