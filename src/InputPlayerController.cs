/*
 * Drives the first-person sniper player. Init loads a weapon asynchronously and enters Idle once
 * the gun exists; after that, state-machine states (Idle, Aim, Fire, Reload) run the matching gun
 * coroutines. Each frame, Update raycasts from screen centre through the GetShotInfo message to
 * track the aimed target, then sets the view rotation from viewLocalEuler plus recoil and shake.
 * ZoomUpdate eases the real camera between reference cameras, and ZoomCheck switches between Idle
 * and Aim from the zoom value. RotateView, LookAt and UpdateAimPosition write viewLocalEuler, and
 * Update reads it only once aimPosition is set.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Sniper.Core;
using FSM = jalriNor.FSM;
using jalriNor.Unity;
using jalriNor.Cs;
using jalriNor.Sniper.Messages;
using jalriNor.Excel;
using jalriNor.Legion;

public class InputPlayerController : AbsPlayerController
{
	public GameObject lightGo;
	public AimPosition aimPosition;
	public Transform handTrans;
	public Transform gunParentTrans;
	public AbsGun gun;
	public List<Renderer> handRenderers;
	public Transform fireTrans;

	public Camera realCamera;
	public Camera handCamera;
	public Camera handAimCamera;
	public Camera zoomOutCamera;
	public Camera zoomInFarCamera;
	public Camera zoomInNearCamera;
	public float tmpDragScale = 1;
	float lerpSpeed = 5;

	public float zoom;
	public FollowerItem1 followerItem;

	private List<AbsSkill> skills = new List<AbsSkill>();
	private Transform aimTrans;
	public ShotInfo shotInfo;
	Transform tmpLookAtTrans;
	Transform tmpLookAtParentTrans;
	public Vector2 viewLocalEuler;
	bool firstDrag;
	float lastZoom = 0;

	public bool shake = false;
	public Vector3 shakeOffset;
	public float shakeAmount = 0.01f;

	public override void Awake()
	{
		// On lower system levels the light object is activated; on high ones only its Light
		// component is switched off.
		if (!SysInfoManager.IsSysLevelHigh)
		{
			lightGo.SetActiveRecursively(true);
		}
		else
			lightGo.GetComponent<Light>().enabled = false;
		
		GameManager.Instance.playerController = this;
		if (_transform == null)
			_transform = transform;
		if (_animation == null)
			_animation = animation;
		if (_rigidbody == null)
			_rigidbody = rigidbody;
		
		this.fsmMachine = new ControllerFSMMachine(this);
		// Layer 100 puts the two shoot clips above lower-layer clips, so they play over whatever
		// else is running.
		_animation["handsFP01_assault01_aim_shoot"].layer = 100;
		_animation["handsFP01_pistol01_aim_shoot"].layer = 100;

		
		// for shotinfo
		aimTrans = new GameObject("aimTrans").transform;
		aimTrans.parent = _transform;
		
		// The explosion handler only raises the shake flag, and Update starts the shake. The
		// registration is undone in OnDestroy.
		Singleton<DoodleLegion>.Instance.EventRegister<ExplodeItem>(OnExplodeItem);
	}
	
	void OnDestroy()
	{
		Singleton<DoodleLegion>.Instance.EventUnregister<ExplodeItem>(OnExplodeItem);
	}
	
	void OnExplodeItem(ExplodeItem item)
	{
		shake = true;
	}

	public void Init()
	{
		// The gun stays null until the load callback runs, which is why Idle and Aim entry check
		// it.
		LoadWeapon();
		gameObject.SetActiveRecursively(true);
		StartCoroutine("MainLoopC");
	}

	void LoadWeapon()
	{
		PlayingSceneParam playingSceneParam = Global.Instance.GetSceneParam<PlayingSceneParam>("Playing");
		WeaponInfo selectedWeaponInfo = null;
		
		// With no mission info, equipped weapon type 1 is used.
		int weaponType = 1;
		if (playingSceneParam != null && playingSceneParam.missionInfo != null)
		{
			weaponType = playingSceneParam.missionInfo.weapon_type;
			// Daily missions take the weapon stored under DAILY_WEAPON, falling back to the
			// equipped weapon of the mission's type, and record its ID in the context.
			if (playingSceneParam.missionInfo.type == MissionInfo.TYPE_DAILY)
			{
				selectedWeaponInfo = GameData.Instance.GetWeaponInfo(GameContext.Instance.GetKvPref<string>("DAILY_WEAPON"));
				
				if (selectedWeaponInfo == null)
					selectedWeaponInfo = GetWeaponInfo(weaponType);
				GameData.Instance.WeaponInfoCalc(selectedWeaponInfo);
				
				GameContext.Instance.daily_weapon_id = selectedWeaponInfo.ID;
			}
			
			// This is a substring test against the joined ID list. Because it runs after the daily
			// branch, its fixed-stat weapon replaces any daily choice.
			if ("MissionInfo_01,MissionInfo_02,MissionInfo_add01".Contains(playingSceneParam.missionInfo.ID))
			{
				selectedWeaponInfo = GetWeaponInfo(weaponType).DeepClone();
				selectedWeaponInfo.damage = 20;
				selectedWeaponInfo.reload = 35;
				selectedWeaponInfo.zoom = 55;
				selectedWeaponInfo.stability = 30;
				selectedWeaponInfo.cart = 3;
			}
		}
		
		// For Editor
		if (MissionBuilder.Instance.isEditor)
		{
			// Only the type changes here, so it matters only when no weapon was picked above.
			weaponType = SceneMapDistrict.Instance.missionInfo.weapon_type;
		}
		
		if (selectedWeaponInfo == null)
			selectedWeaponInfo = GetWeaponInfo(weaponType);

		selectedWeaponInfo.LoadWeapon(delegate(AbsGun newGun) {
			gun = newGun;
			gun.weaponInfo = selectedWeaponInfo;
			gun.transform.parent = gunParentTrans;
			gun.transform.localPosition = Vector3.zero;
			gun.transform.localEulerAngles = Vector3.zero;

			gun.Init(string.Empty);
			UnityHelper.SetLayer(gun.transform, LayerMask.NameToLayer("Player1"));

			// Worked numbers: a current zoom of 100 gives t = 0 and FOV 2; a value of 40 gives t =
			// 1 and FOV 10. A higher zoom stat therefore makes the near camera narrower.
			float zoom = Mathf.Lerp(2, 10, (100-gun.weaponInfo.GetZoomCurrent())/ 60);
			zoom = jalriNor.Cs.MathfHelper.Range(zoom, 2,10);

			zoomInNearCamera.fov = zoom;

			// Idle is entered only here, once the gun is parented and set up.
			ChangeState(PlayerState.Idle);
			
			// Cost paint
			PaintInfo paintInfo = GameData.Instance.GetPaintInfoByWeapon(selectedWeaponInfo.ID);
			if (paintInfo != null)
				paintInfo.Cost();
		});
	}

	/// <summary>
	/// Returns the equipped info for the type after WeaponInfoCalc has run on it.
	/// </summary>
	public WeaponInfo GetWeaponInfo(int weaponType)
	{
		WeaponInfo weaponInfo = GameData.Instance.GetEquipedWeaponInfo(weaponType);
		GameData.Instance.WeaponInfoCalc(weaponInfo);
		return weaponInfo;
	}

	void Start()
	{
	}
	
	public override void ChangeState(PlayerState fsmEnum, params object[] messageParams)
	{
		// Requests for the current state, or for a state already queued, are dropped. This lets
		// ZoomCheck ask every fixed step without restarting a state.
		if (fsmMachine.CurrentEnum == fsmEnum || fsmMachine.waitForChangeStates.Contains(fsmMachine.FindState(fsmEnum)))
		{
			return;
		}
		base.ChangeState(fsmEnum, messageParams);
	}
	
	public void UseBullet(bool use)
	{
		gun.isUseBullet = use;
	}
	
	
	
	/// <summary>
	/// Reparents the player under the manager's current aim position. It sets both the transform
	/// and viewLocalEuler to the defaults so Update does not snap back to an old view.
	/// </summary>
	public void UpdateAimPosition()
	{
		aimPosition = PlayerAimPositionManager.Instance.GetCurrentAimPosition();

		transform.parent = aimPosition.transform;
		transform.localPosition = Vector3.zero;
		transform.localEulerAngles = aimPosition.defaultLocalEulers;
		viewLocalEuler = aimPosition.defaultLocalEulers;
	}

	#region message section

	public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
	{
		switchMessage
			.Case<int>(MessageType.OnDamage, delegate(int attack) {})
			.Case<ShotInfo>(MessageType.GetShotInfo, delegate {
			// The ray starts at realCamera's screen centre and is turned by the recoil offset. The
			// eagle eye skill hides more layers so the ray passes through them. A miss or an
			// exception returns null, and a hit on a collider without AbsItem gives a null target.
			try
			{
				Vector2 redPoint = new Vector2(Screen.width / 2f, Screen.height / 2f);
				Vector2 offset = Vector2.zero;
				
				if (gun != null && gun.recoilOffsetCurve != null)
				{
					offset = gun.recoilOffsetCurve.GetXY(); //recoil
				}
				
				Ray ray = realCamera.ScreenPointToRay(redPoint);
				aimTrans.position = ray.origin;
				aimTrans.rotation = Quaternion.FromToRotation(Vector3.forward, ray.direction);
				aimTrans.Rotate(offset.x, offset.y, 0);
					
				ray.direction = aimTrans.forward;

				RaycastHit hit = new RaycastHit();
				int layerMask = UnityHelper.IgnoreLayers("Nav");

				var eagleEyeSkill = GetSkill<EagleEyeSkill>();
				if (eagleEyeSkill != null)
				{
					layerMask = UnityHelper.IgnoreLayers("Nav", "Item2", "Item3", "Scene1", "Scene2");
				}

				if (Physics.Raycast(ray, out hit, 999, layerMask))
				{
					AbsItem target = hit.collider.gameObject.GetComponent<AbsItem>();

					ShotInfo shotInfo = new ShotInfo();
					shotInfo.target = target;
					shotInfo.raycastHit = hit;

					return shotInfo;
				}
			}
			catch (Exception)
			{

			}
			return null;
		})
			.Case<Transform>(MessageType.GetFirePosition, delegate {
			return fireTrans;
		});
		
		
		// The cases above answer their message types; the base call follows them.
		base.Handle(source, switchMessage, messages);
	}
	#endregion
	
	public override IEnumerator StateEnter(AbsFSMController<PlayerState>.ControllerFSMState state)
	{
		// Each entry steps the gun coroutine by hand and passes on every value it yields, so the
		// state lasts as long as the gun action.
		switch (state.enumValue)
		{
		case PlayerState.Idle:
			if (gun != null)
			{
				IEnumerator idleEnumerator = gun.IdleC(this);
				while(idleEnumerator.MoveNext())
					yield return idleEnumerator.Current;
			}
			break;
		case PlayerState.Aim:
			if (gun != null)
			{
				if (GameManager.Instance.wanted != null)
					GameManager.Instance.wanted.Hide();
				
				// EnterAimState
				IEnumerator enumerator = gun.AimC(this);
				while(enumerator.MoveNext())
					yield return enumerator.Current;
			}
				
			break;
		case PlayerState.Fire:
			// EnterFireState
			IEnumerator enumerator2 = gun.UseC(this);
			
			while(enumerator2.MoveNext())
				yield return enumerator2.Current;
			break;
		case PlayerState.Reload:
			// EnterReloadState
			float lastZoom = zoom;

			if (GameManager.Instance.wanted != null)
				GameManager.Instance.wanted.Hide();

			// Reload always runs at normal speed, even after slow motion.
			Time.timeScale = 1;
			
			IEnumerator enumerator3 = gun.ReloadC(this);
			
			while(enumerator3.MoveNext())
				yield return enumerator3.Current;
			
			// Clearing the queues keeps the guard in ChangeState from blocking the follow-up
			// state.
			fsmMachine.waitForChangeStates.Clear();
			fsmMachine.waitForInterruptStates.Clear();
			if (fsmMachine.LastEnum == PlayerState.Fire
			    || fsmMachine.LastEnum == PlayerState.Aim)
			{
				// A sniper rifle coming back from Fire or Aim only gets its slider restored to the
				// old zoom; no ChangeState is made here.
				if (this.gun is SniperRifle)
				{
					PlayerZoom.Instance.slider.value = lastZoom;
					break;
				}
			}
						
			
			// Otherwise Fire goes back to Idle, and any other state returns to the state before
			// the reload.
			if (fsmMachine.LastEnum == PlayerState.Fire)
			{
				ChangeState(PlayerState.Idle);
			}
			else
				ChangeState(fsmMachine.LastEnum);
			break;
		default:
			break;
		}

		// Skip
		yield return FSM.CrFSMUtils.CR_SKIP;
	}
	
	public void ShowHands()
	{
		for (int i = 0; i < handRenderers.Count; i++)
			handRenderers[i].enabled = true;
	}
	
	public void HideHands()
	{
		for (int i = 0; i < handRenderers.Count; i++)
			handRenderers[i].enabled = false;
	}

	public override IEnumerator StateExit(AbsFSMController<PlayerState>.ControllerFSMState state)
	{
		yield return null;
	}

	public override IEnumerator StatePause(AbsFSMController<PlayerState>.ControllerFSMState state)
	{
		yield return null;
	}

	public override IEnumerator StateContinue(AbsFSMController<PlayerState>.ControllerFSMState state)
	{
		yield return null;
	}

	public virtual void StateUpdate(AbsFSMController<PlayerState>.ControllerFSMState state)
	{
	}
	
	void Update()
	{
		ShotInfo shotInfo = this.Handle<ShotInfo>(this, MessageType.GetShotInfo);
		// Each hit is a new ShotInfo, so every frame with a hit sends unaim to the previous target
		// and aim to the new one; the eagle eye's rim colour relies on it. A null result keeps the
		// previous target aimed.
		if (shotInfo != null && shotInfo != this.shotInfo)
		{
			if (this.shotInfo != null
			    && this.shotInfo.target)
			{
				this.shotInfo.target.Handle(this, MessageType.OnUnaim);
			}
			
			if (shotInfo != null
			    && shotInfo.target != null)
			{
				shotInfo.target.Handle(this, MessageType.OnAim);
			}
			
			this.shotInfo = shotInfo;
		}
		
		// Holding F fires, and releasing it while still in Fire returns to the previous state.
		if (Input.GetKeyDown(KeyCode.F))
		{
			ChangeState(PlayerState.Fire);
		}
		
		if (Input.GetKeyUp(KeyCode.F) && fsmMachine.CurrentEnum == PlayerState.Fire)
		{
			LastState();
		}

		if (aimPosition != null)
		{
			ZoomUpdate();

			Vector3 tmpEulers = _transform.localEulerAngles;
			tmpEulers.x = Clamp(tmpEulers.x, aimPosition.xRotationLimit.x, aimPosition.xRotationLimit.y);
			tmpEulers.y = Clamp(tmpEulers.y, aimPosition.yRotationLimit.x, aimPosition.yRotationLimit.y);
			
			Vector2 recoil = Vector2.zero;
			if (gun != null)
			{
				// The slow recoil curve is used whenever time is scaled below 1.
				recoil = Time.timeScale < 1 ? gun.recoilCurveSlow.GetXY() : gun.recoilCurve.GetXY();
			}
			
			if (fsmMachine.CurrentEnum == PlayerState.Aim || fsmMachine.CurrentEnum == PlayerState.Fire)
			{
				// The aim curve is added while aiming, or while firing after aiming.
				if (fsmMachine.LastEnum == PlayerState.Aim
				    || fsmMachine.CurrentEnum == PlayerState.Aim)
				{
					recoil += gun.aimCurve.GetXY();
				}
			}

			// The final rotation is the view plus recoil, and the local position is just the shake
			// offset.
			_transform.localEulerAngles = viewLocalEuler + recoil;
			_transform.localPosition = shakeOffset;
		}

		if (shake)
		{
			// The flag is consumed at once, so each explosion starts one shake.
			shake = false;
			StartCoroutine(Shake(_transform, 0.2f));
		}
	}

	void FixedUpdate()
	{
		// ZoomCheck runs at the physics rate.
		ZoomCheck();
	}

	void OnPinch(PinchGesture gesture)
	{
		// Only the first 0.2 s of a pinch zooms. Any finger whose UI ray hits a collider other
		// than playing_rotateview cancels it, while fingers that hit nothing do not.
		if (gesture.ElapsedTime < 0.2f)
		{
			bool canZoom = true;
			for (int i = 0; i < gesture.Fingers.Count; i++)
			{
				FingerGestures.Finger finger = gesture.Fingers[i];
				
				Ray ray = NGUIManager.Instance.uiCamera.ScreenPointToRay(finger.Position);
				RaycastHit hit = new RaycastHit();
				if (Physics.Raycast(ray, out hit))
				{
					if (!hit.collider.name.Equals("playing_rotateview"))
					{
						canZoom = false;
					}
				}
			}
			
			if (canZoom)
			{
				// The pinch delta times 3 goes to the slider; Zoom clamps the value to 0..1.
				var zoom = this.zoom + gesture.Delta * 3f;
				PlayerZoom.Instance.slider.value = zoom;
			}
		}
	}
	
	void OnSwipe(SwipeGesture gesture)
	{

	}
	
	public void LookAt(Vector3 position)
	{
		// Two helper transforms stand in for the camera and its parent. The first is turned toward
		// the target, and the second's local angles under the player's parent become the new view.
		// viewLocalEuler is not clamped here.
		if (tmpLookAtTrans == null)
			tmpLookAtTrans = new GameObject("tmpLookAtTrans").transform;
		
		if (tmpLookAtParentTrans == null)
			tmpLookAtParentTrans = new GameObject("tmpLookAtParentTrans").transform;

		// With realCamera off, the hand aim camera's grandparent plays the parent's role.
		var p = realCamera.enabled ? realCamera.transform.parent : handAimCamera.transform.parent.parent;
		var t = realCamera.enabled ? realCamera.transform : handAimCamera.transform;

		//copy realcamera world position
		tmpLookAtTrans.position = t.position;
		tmpLookAtTrans.rotation = t.rotation;
		tmpLookAtTrans.parent = _transform.parent;
		
		tmpLookAtParentTrans.position = p.position;
		tmpLookAtParentTrans.rotation = p.rotation;
		tmpLookAtParentTrans.parent = tmpLookAtTrans;
		
		tmpLookAtTrans.LookAt(position);
		
		tmpLookAtParentTrans.parent = _transform.parent;
		viewLocalEuler.x = tmpLookAtParentTrans.localEulerAngles.x;
		viewLocalEuler.y = tmpLookAtParentTrans.localEulerAngles.y;
	}

	public Camera currentCamera
	{
		get
		{
			return realCamera.enabled ? realCamera : handAimCamera;
		}
	}
	
	public void RotateView(Vector2 delta)
	{
		// The roger sound plays on the first drag with a sniper rifle, once per controller.
		if (!firstDrag && gun is SniperRifle)
		{
			firstDrag = true;
			SoundManager.Instance.PlayEffect("roger", false);
		}
		
		Camera camera = realCamera.enabled ? realCamera : handAimCamera;
		// The drag scale follows FOV: 24 gives 0.967 and 6 gives 0.217, so narrow views turn
		// slower.
		tmpDragScale = camera.fov / 24 - 0.033f;
		
		delta *= tmpDragScale;
		// Dragging up lowers pitch, and dragging right raises yaw.
		viewLocalEuler.x -= delta.y;
		viewLocalEuler.y += delta.x;
		viewLocalEuler.x = Clamp(viewLocalEuler.x, aimPosition.xRotationLimit.x, aimPosition.xRotationLimit.y);
		viewLocalEuler.y = Clamp(viewLocalEuler.y, aimPosition.yRotationLimit.x, aimPosition.yRotationLimit.y);
	}
	
	public void Zoom(float value)
	{
		zoom = Mathf.Max(0, Mathf.Min(1, value));
		// The zoom sound plays only when the value moves more than 0.01 from the last value that
		// played it.
		if (Mathf.Abs(lastZoom - zoom) > 0.01f)
		{
			lastZoom = zoom;
			SoundManager.Instance.PlayEffect("zoom", false);
		}
	}
	
	public void ZoomUpdate()
	{
		// At zoom 0.01 or less the camera eases toward the zoom-out pose. Otherwise it eases
		// toward the far pose with a FOV blended by zoom: far 40, near 10 and zoom 0.5 give 25.
		if (zoom <= 0.01f)
		{
			realCamera.transform.position = Vector3.Lerp(realCamera.transform.position, zoomOutCamera.transform.position, Time.smoothDeltaTime * lerpSpeed);
			realCamera.transform.rotation = Quaternion.Lerp(realCamera.transform.rotation, zoomOutCamera.transform.rotation, Time.smoothDeltaTime * lerpSpeed);
			realCamera.fieldOfView = Mathf.Lerp(realCamera.fieldOfView, zoomOutCamera.fieldOfView, Time.smoothDeltaTime * lerpSpeed);
		}
		else
		{
			float fieldOfView = Mathf.Lerp(zoomInFarCamera.fieldOfView, zoomInNearCamera.fieldOfView, zoom);
			
			realCamera.transform.position = Vector3.Lerp(realCamera.transform.position, zoomInFarCamera.transform.position, Time.smoothDeltaTime * lerpSpeed);
			realCamera.transform.rotation = Quaternion.Lerp(realCamera.transform.rotation, zoomInFarCamera.transform.rotation, Time.smoothDeltaTime * lerpSpeed);
			realCamera.fieldOfView = Mathf.Lerp(realCamera.fieldOfView, fieldOfView, Time.smoothDeltaTime * lerpSpeed);
		}

		// Shake
		realCamera.transform.position += shakeOffset;
	}
	
	public void ZoomCheck()
	{
		// The default state counts as not started. The 0.01 threshold matches ZoomUpdate, and Fire
		// is never interrupted from here.
		if (fsmMachine.CurrentEnum != default(PlayerState) && zoom <= 1)
		{
			if (zoom <= 0.01f)
			{
				if (fsmMachine.CurrentEnum != PlayerState.Idle && fsmMachine.CurrentEnum != PlayerState.Fire)
					ChangeState(PlayerState.Idle);
			}
			else if (fsmMachine.CurrentEnum != PlayerState.Aim && fsmMachine.CurrentEnum != PlayerState.Fire)
			{
				ChangeState(PlayerState.Aim);
			}
		}
	}
	
	public void AimCamera(bool aim, Transform trans)
	{
		// Switches between the hand cameras and snaps the aim camera to trans. Toggling
		// followerItem off and on makes Unity run its OnDisable and OnEnable with the new speed.
		handCamera.enabled = !aim;
		handAimCamera.enabled = aim;
		
		handAimCamera.transform.position = trans.position;
		handAimCamera.transform.rotation = trans.rotation;
		
		if (aim)
		{
			followerItem.eulerSpeed = 1000f;
			followerItem.enabled = false;
			followerItem.enabled = true;

		}
		else
		{
			followerItem.eulerSpeed = 15f;
			followerItem.enabled = false;
			followerItem.enabled = true;
		}
	}
	
	public void UseSkill<T>() where T : AbsSkill
	{
		AbsSkill skill = null;
		// The loop keeps the last match. When none exists, one T is created, cached and then used.
		for (int i = 0; i < skills.Count; i++)
		{
			AbsSkill skill1 = skills[i];
			if (skill1 is T)
			{
				skill = skill1;
			}
		}
		
		if (skill == null)
		{
			skill = (T)Activator.CreateInstance<T>();
			skills.Add(skill);
		}
		skill.Use(this);
	}
		
	public T GetSkill<T>() where T : AbsSkill
	{
		// Returns the first matching skill, or null.
		for (int i = 0; i < skills.Count; i++)
		{
			AbsSkill skill1 = skills[i];
			if (skill1 is T)
			{
				return skill1 as T;
			}
		}
		return default(T);
	}
	
	float Clamp(float value, float min, float max)
	{
		// Unity reports angles in 0..360, so one wrap comes first: 350 becomes -10 and then stays
		// inside limits such as -30..30.
		if (value >= 180)
		{
			value -= 360;
		}
		
		if (value <= -180)
		{
			value += 360;
		}
		return Mathf.Clamp(value, min, max);
	}
	
	public IEnumerator Shake(Transform trans, float shakeTime)
	{
		float fract = 0;
		float shakeDur = shakeTime;
		
		// The direction is random each frame and the size grows linearly: at 0.1 s of a 0.2 s
		// shake, fract is 0.5 and the size is 0.005. The offset is zeroed when the shake ends.
		while (shakeTime > 0)
		{
			Vector3 v = UnityEngine.Random.onUnitSphere;
			fract = (shakeDur - shakeTime) / shakeDur;
			shakeOffset = v * fract * shakeAmount;
			shakeTime -= Time.deltaTime;
			yield return null;
		}
		shakeOffset = Vector3.zero;
	}
	
	public override void AnimCrossFade(string name, float fadeLength = 0.1f, float speed = 1.0f)
	{
		base.AnimCrossFade(name, fadeLength, speed);
	}
	
	public float GetAimDistance()
	{
		// The distance to the aimed target, or 1000 when nothing is aimed.
		if (shotInfo != null && shotInfo.target != null) {
			return Vector3.Distance (_transform.position, shotInfo.target._transform.position);
		} else
			return 1000;

	}
}
