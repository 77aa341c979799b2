/*
 * Unity test behaviour that rotates its transform every frame. From Start, it runs a coroutine on
 * the Handler singleton that logs the data path, waits five seconds, and then waits on a
 * WaitForThreadCoroutine that wraps a fifteen-second sleep. TestCoroutine alternates between
 * ThreadHandler's background and main thread yield instructions, separated by sleeps.
 */
using UnityEngine;
using System;
using System.Threading;
using System.Collections;


using jalriNor.Async;
using jalriNor.Devs;

using jalriNor.Unity;

public class ThreadTest : MonoBehaviour {
	// Use this for initialization
	void Start () {
		SingletonScript<Handler>.Instance.StartCoroutineCustom(TestC());
	}

	IEnumerator TestC() {
		Debug.Log(Application.dataPath);
		yield return new WaitForSeconds(5);

		Debug.Log(Application.dataPath);
		// The final log runs only after this wait has ended.
		yield return new WaitForThreadCoroutine(() => {
			Thread.Sleep(15000);
		});

		Debug.Log(Application.dataPath);
	}

	// Update is called once per frame
	void Update () {
		// Scaling by Time.deltaTime gives 100 degrees per second about the x axis, whatever the
		// frame rate.
		transform.Rotate(Vector3.right, Time.deltaTime * 100);
	}

	private static void AsyncCallback (object state) {
		Thread.Sleep(2000);
		ThreadMessage("AsyncCallback");
		Logger.D("Async thread do work!");
	}
	
	private static void ThreadMessage (string data) {
		// ManagedThreadId shows which thread made the call.
		string message = string.Format("{0}\n  CurrentThreadId is {1}", data, Thread.CurrentThread.ManagedThreadId);
		Logger.D(message);
	}
	
	IEnumerator TestCoroutine(int index) {
		Logger.D(""+index + ":Start");
		yield return new ThreadHandler.GotoBackgroundThread();
		Thread.Sleep(3000);
		yield return new ThreadHandler.GotoMainThread();
		Logger.D(""+index + ":" + Application.dataPath);
		
		yield return new ThreadHandler.GotoMainThread();
		Logger.D(""+index + ":" + Application.dataPath);
		yield return new ThreadHandler.GotoBackgroundThread();
		Thread.Sleep(3000);
		yield return new WaitForSeconds(3);
		Logger.D(""+index + ":" + Application.dataPath);
		
		yield return new ThreadHandler.GotoBackgroundThread();
		Thread.Sleep(3000);
		yield return new ThreadHandler.GotoMainThread();
		Logger.D(""+index + ":" + Application.dataPath);
		Logger.D(""+index + ":End");
	}
}
