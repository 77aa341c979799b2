/*
 * Drives the assault rifle's first-person hands. Its idle, aim, use, reload and walk coroutines
 * each cast the user to InputPlayerController and set that player's animations, cameras and UIZoom
 * display. UseC keeps firing through the base shot routine until the weapon is unavailable or a
 * state change is queued, and then requests a reload if the magazine is empty. OnFire adds the
 * muzzle flash and tracer for a shot, and GetSta, GetHeadShotScale and GetDelta supply this
 * weapon's stability, head-shot multiplier and crosshair drift.
 */
using System;
using System.Collections;
using UnityEngine;
using jalriNor.Sniper.Core;
using jalriNor.Unity;
using jalriNor.Cs;

/// <summary>
/// 自动步枪
/// </summary>
public class AssaultRifle : AbsGunPlayer {
	public AssaultRifle():base(){}

	//爆头加成
	public override float GetHeadShotScale()
	{
		return 2;
	}

	//稳定性
	public override float GetSta(){
		// Mathf.Lerp clamps its factor to 0..1, so a stability of 100 or more gives 45 and a
		// stability of 20 or less gives 8.
		float sta = Mathf.Lerp(45, 8, (100-weaponInfo.GetStabilityCurrent())/80);
		sta = sta.Range(8,45);
		return sta;
	}

	public override IEnumerator UseC(AbsItem user)
	{
		InputPlayerController player = (InputPlayerController)user;

		// Fires repeatedly while the weapon is available and the state machine has no pending
		// change or interrupt, so queuing either one ends the burst.
		while ( IsAvailable() && player.fsmMachine.waitForChangeStates.Count == 0 && player.fsmMachine.waitForInterruptStates.Count == 0)
		{
			// The shot clip plays only at zoom 0, and stopping it first restarts it on every shot.
			if(UIZoom.slider.value == 0){
				player.AnimStop("handsFP01_assault01_shot");
				player.AnimPlay("handsFP01_assault01_shot");
			}
		
			yield return StartCoroutine(base.UseC(user));   // 开枪
			
			// The wait that follows is fire_rate times timeScale, floored at 0.1. WaitForSeconds
			// counts scaled time, so at timeScale 0.5 a fire_rate of 0.1 waits 0.05 scaled
			// seconds, which is still about 0.1 real seconds.
			UIZoom.UpdateCart(current_cart , weaponInfo.GetCartCurrent(),isUnlimit);
			
			// 开枪间隔判断
			yield return new WaitForSeconds(this.weaponInfo.fire_rate * Mathf.Max(0.1f,Time.timeScale));
		}
		
		// A reload starts here only when the magazine is empty.
		if(current_cart <= 0)
		{
			player.ChangeState(PlayerState.Reload);
		}
	}
	
	public override IEnumerator IdleC(AbsItem user) { 
		InputPlayerController player = (InputPlayerController)user;
		//设置默认视野
		player.zoomInFarCamera.fov = 20;
		
		player.ShowHands();
		player.AnimCrossFade("handsFP01_assault01_idle", 0.3f, 1);
		
		Show();
		UIZoom.ShowAssault();
		UIZoom.UpdateCart(current_cart , weaponInfo.GetCartCurrent(),isUnlimit);
		player.AimCamera(false, aimTrans);
		yield break;
	}
	
	public override IEnumerator AimC(AbsItem user) { 
		InputPlayerController player = (InputPlayerController)user;
		//设置默认视野
		player.handAimCamera.fov = 20;
		
		player.AnimCrossFade("handsFP01_assault01_aim", 0.1f, 2);
		yield return new WaitForSeconds(player.AnimLength("handsFP01_assault01_aim")-0.2f);
		player.AimCamera(true, aimTrans);
		UIZoom.HideAssault();
		yield break;
	}
	
	public override IEnumerator ReloadC(AbsItem user)
	{ 
		InputPlayerController player = (InputPlayerController)user;
		// A reload stat of 20 gives 1.5 + 800/400 = 3.5 seconds, and a stat of 40 gives 2 seconds.
		float time = 1.5f+800/Mathf.Pow(weaponInfo.GetReloadCurrent(),2);

		player.ShowHands();
		
		Show();
		player.AnimCrossFade("handsFP01_assault01_reload", 0.1f,time);
		
		SoundManager.Instance.PlayEffect("reload",false);
		UIZoom.Reload(time);
		yield return new WaitForSeconds(time);
		player.AnimCrossFade("handsFP01_assault01_idle", 0.3f, 1);
		
		//读取弹匣
		current_cart = weaponInfo.GetCartCurrent();
		UIZoom.UpdateCart(current_cart , weaponInfo.GetCartCurrent(),isUnlimit);
		player.AimCamera(false, aimTrans);
	}

	public override IEnumerator WalkC(AbsItem user) {
		InputPlayerController player = (InputPlayerController)user;
		player._animation["handsFP01_assault01_run"].layer=100;	
		
		player.AnimCrossFade("handsFP01_assault01_run", 0.1f, 1);

		yield break;
	}
	
	public override IEnumerator WalkDoneC(AbsItem user) {
		InputPlayerController player = (InputPlayerController)user;
		
		player.AnimStop("handsFP01_assault01_run");
		yield break;
	}
	
	public override void OnFire(AbsItem user ,ShotInfo shotInfo) /*游戏逻辑-开枪*/ {
		
			try
		{
		InputPlayerController player = (InputPlayerController)user;
		// About 70% of shots show a flash. When zoomed, the flash sits 8 units ahead of the real
		// camera; otherwise it is placed at fireTrans and a tracer runs toward the hit point.
		if(UnityEngine.Random.value > 0.3f)
		{
				if (player.zoom > 0){
					EffectManager.Instance.Play("gunfire_01", player.realCamera.transform.position
					                                          +player.realCamera.transform.rotation*(new Vector3(0,0,8)),
					                                        player.realCamera.transform.eulerAngles ,fireTrans, 0.1f);
				}else
				{
					if(shotInfo!=null){
						StartCoroutine(TrajectoryC(shotInfo.raycastHit.point));
					}
					
					EffectManager.Instance.Play("gunfire_01", fireTrans.position, fireTrans.eulerAngles, fireTrans, 0.1f);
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
		// The tracer starts at the muzzle, faces the hit point and is released after one second.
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
		// For example, a drift of (4, 2) with fov 3 becomes (1, 0.5).
		if(fov > 0)
		{
			delta /= (1 + fov)*1f;
		}
		
		return delta;
    }
	
}
