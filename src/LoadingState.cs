/*
 * A loading-screen UI state built on one NGUI panel holder, "loadingpanel", which Init must add
 * before any other member uses it. Each push or pop in activates the panel, resets it and hides
 * ads, while each push or pop out waits one second before deactivating. LastState always reads
 * back null, even after a value is assigned.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using jalriNor.Legion.UI;
using jalriNor.Net;
using jalriNor.UI;
using jalriNor.Unity;

public class LoadingState : AbsSniperPanelState
{
	/// <summary>
	/// The setter still stores the value in the base, but the getter ignores it and returns null.
	/// </summary>
	public override IUIState LastState
	{
		get
		{
			return null;
		}
		set
		{
			base.LastState = value;
		}
	}

	public LoadingState()
	{
	}

	public override void Init()
	{
		AddCompHolder(new NGUICompHolder("loadingpanel", new Vector2(0.5f, 0.5f), Vector2.one));
	}

	public override void OnClick(GameObject go)
	{
	}

	public override void Reset(params object[] messages)
	{
		base.Reset((object[])messages);
		SingletonScript<BlackUIMask>.Instance.HideBlackTopBottom();
		// Empties the ring fill and moves the second ring's anchor back to zero offset, so each
		// showing starts with no progress.
		GetCompHolder("loadingpanel").GetComponent<UISprite>("loading_loadingring_01").fillAmount = 0f;
		GetCompHolder("loadingpanel").GetComponent<UIAnchor>("loading_loadingring_02").relativeOffset.x = 0f;
		// Makes sure the download folder exists each time the screen is shown, before any download
		// into it.
		if (!Directory.Exists(DownloadManager.DIR))
		{
			Directory.CreateDirectory(DownloadManager.DIR);
		}
	}

	public override IEnumerator PushIn(IUIState state, params object[] messages)
	{
		Active(true);
		Reset(messages);
		OnShowAds();
		yield break;
	}

	public override IEnumerator PushOut(IUIState state, params object[] messages)
	{
		// Keeps the loading panel visible for one more second before it is hidden.
		yield return new WaitForSeconds(1f);
		Active(false);
	}

	public override IEnumerator PopIn(IUIState state, params object[] messages)
	{
		Active(true);
		Reset(messages);
		OnShowAds();
		yield break;
	}

	public override IEnumerator PopOut(IUIState state, params object[] messages)
	{
		yield return new WaitForSeconds(1f);
		Active(false);
	}

	/// <summary>
	/// Despite its name, this hides the banner, exit and feature-view ads.
	/// </summary>
	public override void OnShowAds()
	{
		DoodlePlatform.HideAds();
		DoodlePlatform.HideExitAds();
		DoodlePlatform.HideFeatureview();
	}

	public override void OnHideAds()
	{
	}
}
