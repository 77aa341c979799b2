/*
 * Declares keyed import fields, one keyed export field and two unkeyed imported service
 * fields, next to inspector-visible sample values; Start only builds a data asset instance.
 */
using UnityEngine;
using System;
using jalriNor.Devs;
using jalriNor.Ioc.Injectors.Imports;
using Object = UnityEngine.Object;
using jalriNor.Ioc.Injectors.Exports;

public class InjectorTest : MonoBehaviour {

    [Import(Key = "Test")]
    public GameObject test;

    [Import(Key = "transformTest")]
    public Transform transformTest;

    [Import(Key = "animationTest")]
    public Animation animationTest;

    [Export(Key = "transformTestExport")]
    public Transform transformTestExport;

    /// <summary>
    /// Has no Import or Export attribute, unlike the transforms above.
    /// </summary>
    public Transform transformTestImport;

    [Import]
    public MyService MyService1;

    [Import]
    public MyService MyService2;

    public string testStr = "123";
    public int testInt = 1;
    public float testFloat = 1.23f;
    public bool testBool = true;
    public Vector2 testV2 = new Vector2(2, 2);
    public Vector3 testV3 = new Vector3(3, 3, 3);

    public TestEnum testEnum = TestEnum.BBB;

    public enum TestEnum
    {
        AAA,
        BBB
    }

    public class MyService 
    {
        /// <summary>
        /// Built once when MyService is first used, so the constructor's log line runs for it as
        /// well as for every other construction.
        /// </summary>
        public static readonly MyService sMyService = new MyService();

        public int testInt;

        public MyService()
        {
            Logger.D("???");
        }

    }

    void Start() {
        // Makes a fresh in-memory instance and skips TestScriptableObject.Instance, so the
        // TestData resource is not loaded here.
        var data = ScriptableObject.CreateInstance<TestScriptableObject>() as TestScriptableObject;
    }

}
