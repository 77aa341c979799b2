/*
 * Drives the pistol's first-person hands through the same state coroutines as the rifle, with its
 * own clips and the gunfire_02 flash. UseC fires through the base routine until the weapon is
 * unavailable or a state change is queued, choosing the hip or aimed shot clip by the zoom slider,
 * and asks for a reload once the magazine is empty. Init zeroes the aim curve's scales after the
 * base setup, and the pistol returns a head-shot multiplier of 3 and sets the aim camera fov to
 * 30.
 */
using System;
using System.Collections;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Sniper.Core;
using jalriNor.Cs;

public class Pistol : AbsGunPlayer {
	public Pistol() : base() { }
	
	public override void Init(string partName = ""){
		// base.Init must run first, or it could overwrite the zeroed scales set below.
		base.Init(partName);
		this.aimCurve.xScale = 0;
		this.aimCurve.yScale = 0;
	}

	public override float GetHeadShotScale()
	{
		return 3;
	}

	public override float GetSta(){
		// Clamped by Mathf.Lerp, so stability of 100 or more gives 45 and 20 or less gives 8.
		float sta = Mathf.Lerp(45, 8, (100-weaponInfo.GetStabilityCurrent())/80);
		sta = sta.Range(8,45);
		return sta;
	}

	public override IEnumerator UseC(AbsItem user)
	{
		InputPlayerController player = (InputPlayerController)user;

		while ( IsAvailable() && player.fsmMachine.waitForChangeStates.Count == 0 && player.fsmMachine.waitForInterruptStates.Count == 0)
		{
			// Zoom 0 plays the hip-fire clip and any other zoom plays the aimed one; stopping the
			// clip before playing it restarts it for each shot.
			if(UIZoom.slider.value == 0){
				player.AnimStop("handsFP01_pistol01_shot");
				player.AnimPlay("handsFP01_pistol01_shot");
			}else{
				player.AnimStop("handsFP01_pistol01_aim_shoot");
				player.AnimPlay("handsFP01_pistol01_aim_shoot");
			}

			yield return StartCoroutine(base.UseC(user));   // 开枪
			
			// After each shot the ammo display is refreshed, then the loop waits fire_rate scaled
			// by timeScale, floored at 0.1, which keeps the real-time interval near fire_rate when
			// time is slowed.
			UIZoom.UpdateCart(current_cart , weaponInfo.GetCartCurrent(),isUnlimit);
			
			// 开枪间隔判断
			yield return new WaitForSeconds(this.weaponInfo.fire_rate * Mathf.Max(0.1f,Time.timeScale));

		}
		
		if(current_cart <= 0)
		{
			// A burst cut short by a state change leaves the remaining rounds and starts no
			// reload.
			player.ChangeState(PlayerState.Reload);
		}
	}
	
	public override IEnumerator IdleC(AbsItem user) { 
		InputPlayerController player = (InputPlayerController)user;
		//设置默认视野
		player.zoomInFarCamera.fov = 20;
		
		player.ShowHands();
		player.AnimCrossFade("handsFP01_pistol01_idle", 0.3f, 1);
		
		Show();
		UIZoom.ShowAssault();
		UIZoom.UpdateCart(current_cart , weaponInfo.GetCartCurrent(),isUnlimit);
		player.AimCamera(false, aimTrans);
		yield break;
	}
	
	public override IEnumerator AimC(AbsItem user) { 
		InputPlayerController player = (InputPlayerController)user;
		//设置默认视野
		player.handAimCamera.fov = 30;
		
		player.AnimCrossFade("handsFP01_pistol01_aim", 0.1f, 2);
		// The camera switches to the aim view 0.2 seconds before the aim clip ends.
		yield return new WaitForSeconds(player.AnimLength("handsFP01_pistol01_aim")-0.2f);
		
		player.AimCamera(true, aimTrans);
		UIZoom.HideAssault();
		yield break;
	}
	
	public override IEnumerator ReloadC(AbsItem user)
	{ 
		InputPlayerController player = (InputPlayerController)user;
		// Reload time shrinks with the square of the stat: a stat of 20 gives 3.5 seconds and 40
		// gives 2.
		float time = 1.5f+800/Mathf.Pow(weaponInfo.GetReloadCurrent(),2);
		
		player.ShowHands();
		
		Show();
		player.AnimCrossFade("handsFP01_pistol01_reload", 0.1f,time);
		
		SoundManager.Instance.PlayEffect("reload",false);
		UIZoom.Reload(time);
		yield return new WaitForSeconds(time);
		player.AnimCrossFade("handsFP01_pistol01_idle", 0.3f, 1);
		
		//读取弹匣
		current_cart = weaponInfo.GetCartCurrent();
		// The magazine is refilled only after the full wait, then the display and the hip camera
		// are restored.
		UIZoom.UpdateCart(current_cart , weaponInfo.GetCartCurrent(),isUnlimit);
		player.AimCamera(false, aimTrans);
	}
	
	public override IEnumerator WalkC(AbsItem user) {
		InputPlayerController player = (InputPlayerController)user;
		// Layer 100 lets the run clip take blend weight ahead of clips on lower layers.
		player._animation["handsFP01_pistol01_run"].layer=100;	

		player.AnimCrossFade("handsFP01_pistol01_run", 0.1f, 1);

		yield break;
	}
	
	public override IEnumerator WalkDoneC(AbsItem user) {
		InputPlayerController player = (InputPlayerController)user;
		
		player.AnimStop("handsFP01_pistol01_run");
		yield break;
	}
	
	public override void OnFire(AbsItem user ,ShotInfo shotInfo) /*游戏逻辑-开枪*/ {
		
		try
		{
			InputPlayerController player = (InputPlayerController)user;
			
			if(UnityEngine.Random.value > 0.3f)
			{
				// Roughly 70% of shots flash. A zoomed shot puts the flash 8 units in front of the
				// real camera; a hip shot puts it at fireTrans and adds a tracer when shotInfo is
				// present.
				if (player.zoom > 0){
					EffectManager.Instance.Play("gunfire_02", player.realCamera.transform.position
					                                          +player.realCamera.transform.rotation*(new Vector3(0,0,8)),
					                                        player.realCamera.transform.eulerAngles ,fireTrans, 0.1f);
				}else
				{
					if(shotInfo!=null){
						StartCoroutine(TrajectoryC(shotInfo.raycastHit.point));
					}
					
					EffectManager.Instance.Play("gunfire_02", fireTrans.position, fireTrans.eulerAngles, fireTrans, 0.1f);
				}
			}
			
			UIZoom.FireAssault(this.weaponInfo.fire_rate);
			
		}catch(Exception)
		{
			
		}
	}
	
	/// <summary>
	/// 枪火弹道
	/// </summary>
	IEnumerator TrajectoryC(Vector3 position)
	{
		// The tracer is activated, aimed from the muzzle at the hit point and released one second
		// later.
		GameObjectRecycle.GoRecycleItem go = EffectManager.Instance.GetEffect("bullettail_01");
		
		if(go != null)
		{
			go.go.SetActiveRecursively(true);
			go.go.transform.position = fireTrans.position;
			go.go.transform.LookAt(position);
			
			yield return new WaitForSeconds(1);
			
			if(go!=null){
				go.Release();
			}
		}
	}
	
	//根据动作偏移计算准星偏移值
	public override Vector2 GetDelta( Vector2 delta,float fov )
    {
		if(fov > 0)
		{
			// Divides the drift by 1 + fov only for positive fov, e.g. (3, 3) with fov 2 becomes
			// (1, 1).
			delta /= (1 + fov)*1f;
		}
		
		return delta;
    }
	
}
