/*
 * Drives one human NPC through its life. WakeUp runs Init, which dresses the body from the
 * character row, copies combat stats from the property row and may hook navigation events, and
 * then builds the state machine and starts MainLoopC. AI triggers are parsed into ManState values
 * and fed to ResetState, and StateEnter then animates, paths the agent to a named map position,
 * shoots, or ends the mission. Damage arriving through Handle lowers currentHp and forces Dead at
 * zero. The three state-change overrides all check IsDead first, so no state follows death.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using org.critterai.nav;
using org.critterai.nav.u3d;
using UnityEngine;
using jalriNor;
using jalriNor.Cs;
using jalriNor.Devs;
using jalriNor.Excel;
using AbsAITrigger = SpawnInfo.AbsAITrigger;
using jalriNor.Legion;
using jalriNor.Legion.Routers.Common;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.FSM;
using jalriNor.Unity;

/// <summary>
/// Controller: Man Control the Man's AI.
/// </summary>
public abstract class AbsManController : AbsSpawnController<ManState>
{	
	/// <summary>
	/// Props are parented to headTrans or rightHandTrans in LoadProp; spin1Trans is the root of the
	/// bones that the hit clips animate.
	/// </summary>
	public Transform headTrans;			
	public Transform leftHandTrans;
	public Transform rightHandTrans;
	public Transform spin1Trans;
	
	public CombineSkinnedMesh combineSkinnedMesh;			
	public NormalAgent normalAgent;
	
	public Transform fireTrans;				// 枪口
	public string fireEffectName;
	public string fireSoundName;
	
	public MeshRenderer shadowMeshRenderer;	// 阴影
	
	/// <summary>
	/// Awake puts these clips on layer 100, mixed only from spin1Trans down, so a hit reaction
	/// plays over whatever the legs are doing.
	/// </summary>
	public static String[] hitAnims = {"npc_M_hit_chest_back","npc_M_hit_chest_front","npc_M_hit_head_back","npc_M_hit_head_front","npc_M_hit_shoulder_left","npc_M_hit_shoulder_right"};
	public static String[] deadAnims = {"npc_M_dead_01","npc_M_dead_back","npc_M_dead_front","npc_M_dead_left","npc_M_dead_right","npc_M_dead_kneel_01"};
	/// <summary>
	/// A Dead parameter equal to this word, or an empty one, means a random entry from deadAnims is
	/// played instead.
	/// </summary>
	private static String sDeadAnim = "Dead";
	public static String[] idleAnims = {"npc_M_idle_activity_01","npc_M_idle_clean_01","npc_M_idle_yawn_01"};
	public static String[] shockRunAnims = {"npc_M_run_shock_01","npc_M_run_shock_02"};
	/// <summary>
	/// Set by the first Init so that decor loading and the stats copy happen once; the navigation
	/// hookup at the end of Init is outside this guard.
	/// </summary>
	public bool inited;
	/// <summary>
	/// Position captured when the agent reports reaching its goal, compared again 0.2 s later in
	/// OnAgentNavEvent.
	/// </summary>
	private Vector3 tmpPos;
	protected AbsManController()
	{
	}
	
	public override void Awake()
	{
		base.Awake();
		
		if(_animation!=null)
		{
			// Layer 100 ranks these clips above the base animations, and the mixing transform
			// limits them to the spin1Trans subtree.
			for(int i=0,max=hitAnims.Length;i<max;++i)
			{
				string name = hitAnims[i];
				_animation[name].AddMixingTransform(spin1Trans);
				_animation[name].layer = 100;
			}
		}
	}
	
	public void ActiveRagdoll(bool active, Vector3 force, Vector3 position)
	{
		// Only the physics flags are changed: true turns gravity on and kinematic off so the bones
		// fall freely, false hands them back to animation. Children without a rigidbody are
		// skipped.
		WrapperManController[] wrappers = GetComponentsInChildren<WrapperManController>();
		for(int i=0,max=wrappers.Length;i<max;++i)
		{
			WrapperManController wrapper = wrappers[i];
			if(wrapper.rigidbody!=null)
			{
				wrapper.rigidbody.useGravity = active;
				wrapper.rigidbody.isKinematic = !active;
			}
		}
	}
	
	public override void WakeUp()
	{
		base.WakeUp();
		
		gameObject.SetActive(true);
		// Looks and stats from the spawn's rows, then the state machine that runs its AI.
		Init();
		fsmMachine = new ControllerFSMMachine(this);
		// Started by name, so StopCoroutine with the same string can stop it.
		StartCoroutine("MainLoopC");
		
		// Runs on the Handler singleton rather than on this component, so it is not tied to this
		// object's coroutines or active state.
		SingletonScript<Handler>.Instance.StartCoroutine(WakeUpC());
	}
	
	public IEnumerator WakeUpC()
	{
		float animBlendStartTime = 0; 
		IEnumerator ieBlendOut;
		
		// Each hit clip is forced to full weight at once, and a separate cleanup coroutine
		// switches it off again. With a wake at t = 5.0, all six clips drop out at the first end
		// of frame at or after t = 5.3.
		foreach (string animName in hitAnims)
		{
		    AnimationState animState = _animation[animName];
		    animState.weight = 1.0f;
		    animState.enabled = true;
		
		    animBlendStartTime = Time.time; 
		    
			IEnumerator ieCleanup() 
			{
		        while (Time.time < animBlendStartTime + 0.3f)
		        {
		        	yield return new WaitForEndOfFrame();
		        }
		        animState.weight = 0.0f;
		        animState.enabled = false;
		    }
			ieBlendOut = ieCleanup();
			
			SingletonScript<Handler>.Instance.StartCoroutine(ieBlendOut);
		}
		
		// Returns straight after scheduling the cleanups and does not wait for them.
		yield break;
	}
	
	public void Init(bool runInMissionBuilder = false)
	{
		if(inited==false)
		{
			inited = true;
			// The body sits at the origin while parts are attached. A parented part keeps its
			// world position, so with the body at the origin it lands at its prefab offset. The
			// saved pos is restored afterwards.
			Vector3 pos = transform.position;
			transform.position = Vector3.zero;
			if(spawnInfo.character_id!=null && spawnInfo.character_id!=String.Empty)
			{
				// The row is looked up by spawn ID and character id. A null row skips every decor
				// slot and the prop as well.
				characterInfo = GameData.Instance.GetCharacterInfo(spawnInfo.ID, spawnInfo.character_id);
				if(characterInfo!=null)
				{
					
					// LoadDecor ignores empty slot values, so a character row only needs the slots
					// it uses.
					LoadDecor(characterInfo.hat);
					LoadDecor(characterInfo.clothes_in);
					LoadDecor(characterInfo.clothes_out);
					LoadDecor(characterInfo.pants_in);
					LoadDecor(characterInfo.pants_out);
					LoadDecor(characterInfo.shoes);
					LoadDecor(characterInfo.hair);
					LoadDecor(characterInfo.beard);
					LoadDecor(characterInfo.head);
					LoadDecor(characterInfo.hand);
					LoadDecor(characterInfo.accessory);
					LoadDecor(characterInfo.item);
					// The prop name comes from the spawn, not the character row, but it is only
					// loaded when a character row was found.
					LoadProp(spawnInfo.prop);
				}
			}
			
			if(spawnInfo.property_id!=null && spawnInfo.property_id!=String.Empty)
			{
				// Fields are copied into the existing propertyInfo, and currentHp starts equal to
				// hp.
				PropertyInfo propertyInfo = GameData.Instance.GetPropertyInfo(spawnInfo.property_id);
				this.propertyInfo.ID = propertyInfo.ID;
				this.propertyInfo.hp = propertyInfo.hp;
				this.propertyInfo.currentHp = propertyInfo.hp;
				this.propertyInfo.attack = propertyInfo.attack;
				this.propertyInfo.rage = propertyInfo.rage;
			}
			
			transform.position = pos;
			
			// After 1 s, a spawn tagged Target gets the scan shader with a red rim while the eagle
			// eye skill is in use. OnAim and OnUnaim later recolour the rim only while this shader
			// is on.
			SingletonScript<Handler>.Instance.HandleDelay(delegate(){
				EagleEyeSkill eagleEyeSkill = GameManager.Instance.playerController.GetSkill<EagleEyeSkill>();
				if(spawnInfo.tag.Equals("Target") && eagleEyeSkill!=null && eagleEyeSkill.IsUsed())
				{
					SkinnedMeshRenderer renderer = GetComponent<SkinnedMeshRenderer>();
					renderer.material.shader = Shader.Find("jalriNor/Scan");
					renderer.material.SetColor("_RimColor", Color.red);
				}},
				1, true);
			
		}
		
		// This part runs on every Init call made without the builder flag, not only the first.
		if(runInMissionBuilder==false)
		{
			// Only a spawn with an agent, no parentPath and a move action among its triggers
			// listens for navigation events, which OnAgentNavEvent turns back into Idle.
			if(normalAgent!=null && (parentPath==null || parentPath.Equals(String.Empty)))
			{
				if(spawnInfo.ai_triggers.Contains("RunTo") || spawnInfo.ai_triggers.Contains("Walk") || spawnInfo.ai_triggers.Contains("SneakTo"))
				{
					try
					{
						normalAgent.OnNavEvent += new EventHandler<NavigationEvent>(OnAgentNavEvent);
					}
					catch(Exception)
					{
					}
				}
			}
		}
	}
	
	public void Combine()
	{
		if(combineSkinnedMesh!=null)
		{
			combineSkinnedMesh.Combine();
		}
	}
	
	private void LoadDecor(string path)
	{
		try
		{
			if(String.IsNullOrEmpty(path)) return;
			
			// Slot values are relative to the Character resource folder. A failure is logged, and
			// the remaining slots still load.
			path = "Character/"+path;
			GameObject decorGo = ResourcesProvider.Instantiate<GameObject>(path);
			decorGo.transform.parent = transform;
		}
		catch(Exception e)
		{
			Logger.D(e);
		}
	}
	
	public GameObject propGo;
	private void LoadProp(string path)
	{
		// The old prop is destroyed before any check, so even an empty or skipped path leaves no
		// prop in hand.
		DestroyProp();
		try
		{
			// On systems below mid level, cigarette props are not loaded.
			if(String.IsNullOrEmpty(path) 
				|| !SysInfoManager.IsSysLevelHighOrMid && path.Contains("cigarette")
				) return;
			// Names are normalised. For example, "pistol_01" becomes
			// "Character/clothing_pistol_01", and "clothing_pistol_01" gets only the folder
			// prefix.
			if(path.Contains("clothing_")==false) path = "clothing_"+path;
			path = "Character/"+path;
			propGo = ResourcesProvider.Instantiate<GameObject>(path);
			// Decided on the full path: "Character/clothing_hat_01" goes to headTrans, and
			// anything without head or hat goes to the right hand.
			propGo.transform.parent = (path.Contains("head") || path.Contains("hat") || path.Contains("headset"))?headTrans:rightHandTrans;
			propGo.transform.localPosition = Vector3.zero;
			propGo.transform.localEulerAngles = Vector3.zero;
			UnityHelper.SetLayer(propGo.transform, LayerMask.NameToLayer("Item2"));
			// The muzzle is taken as the first child of the prop's first child. A prop without
			// that depth leaves fireTrans as it was.
			if(propGo.transform.childCount>0 && propGo.transform.GetChild(0).childCount>0)
			{
				fireTrans = propGo.transform.GetChild(0).GetChild(0);
			}
			
			// Only the sound depends on the prop; the flash effect is the same in all three cases.
			// The match is made on the instantiated object's name.
			if(propGo.name.Contains("pistol"))
			{
				fireEffectName = "gunfire_01";
				fireSoundName = "pistol_shoot_npc";
			}
			else if(propGo.name.Contains("sniper"))
			{
				fireEffectName = "gunfire_01";
				fireSoundName = "sniper_shoot_npc";
			}
			else
			{
				fireEffectName = "gunfire_01";
				fireSoundName = "assault_fire_npc";
			}
		}
		catch(Exception e)
		{
			Logger.D(e);
		}
	}
	private void DestroyProp()
	{
		if(propGo!=null)
		{
			Destroy(propGo);
		}
	}
	
	/// <summary>
	/// A Dead state that is queued but not yet entered also counts, so a pending death already
	/// blocks later changes.
	/// </summary>
	public bool IsDead()
	{
		if(fsmMachine!=null)
		{
			if(fsmMachine.CurrentEnum==ManState.Dead) return true;
			foreach(var waitState in fsmMachine.waitForChangeStates)
			{
				if(waitState.enumValue==ManState.Dead) return true;
			}
		}
		return false;
	}
	
	public override void ChangeState (ManState fsmEnum, params object[] messageParams)
	{
		if(IsDead()==false)
		{
			base.ChangeState(fsmEnum, messageParams);
			
			// After the switch, an "E_"+state event is sent through Handle as OnEventTrigger. For
			// example, ResetState(ManState.Idle) sends "E_Idle", so OnEventTrigger handlers see
			// each state entry.
			Handle(this, MessageType.OnEventTrigger, "E_"+fsmEnum);
		}
	}
	
	public override void InterruptState (ManState fsmEnum, params object[] messageParams)
	{
		if(IsDead()==false)
		{
			base.InterruptState(fsmEnum, messageParams);
			
			Handle(this, MessageType.OnEventTrigger, "E_"+fsmEnum);
		}
	}
	
	public override void ResetState (ManState fsmEnum, params object[] messageParams)
	{
		if(IsDead()==false)
		{
			base.ResetState(fsmEnum, messageParams);
			Handle(this, MessageType.OnEventTrigger, "E_"+fsmEnum);
		}
	}
	
	public override void OnAITrigger (AbsAITrigger aiTrigger)
	{
		try
		{
			base.OnAITrigger (aiTrigger);
			// aiAction has the form "State" or "State:param". "RunTo:door_1" gives RunTo with
			// "door_1". A bare "Idle" gives Idle with "Idle" as its parameter, which the Idle body
			// treats as a request for a random clip.
			string[] aiActions = aiTrigger.aiAction.Split(':');
			string enmuStr;
			string messageStr;
			enmuStr = aiActions[0];
			messageStr = aiActions.Length<=1?aiActions[0]:aiActions[1];
			// Any action containing "A_" is a clip name. "A_wave" enters PlayAnimation, and
			// GetAnimName turns it into "npc_wave".
			if(enmuStr.Contains("A_"))
			{
				ResetState(ManState.PlayAnimation, new object[]{enmuStr});
			}
			else
			{
				// A name that does not parse is logged and falls back to WalkTo, using the message
				// part as the target.
				ManState state = ManState.WalkTo;
				
				try
				{
					state = (ManState)Enum.Parse(typeof(ManState), enmuStr);
				}
				catch(Exception e)
				{
					Logger.E(e);
				}
				
				ResetState(state, new object[]{messageStr});
			}
			
			// Reached unless something above threw. The outer catch discards the exception, so the
			// trigger is then not marked.
			aiTrigger.Triggered();
		}
		catch(Exception)
		{
		}
	}
	
	public override IEnumerator StateEnter (AbsSpawnController<ManState>.ControllerFSMState state)
	{
		// Once the previous state was Dead, no state body runs.
		if(fsmMachine.LastEnum==ManState.Dead)
		{
			yield return jalriNor.FSM.CrFSMUtils.CR_SKIP;
			yield break;
		}
		
		switch(state.enumValue)
		{
		case ManState.Idle:
		{
			normalAgent.enabled = false;
			
			// Loops until a change or interrupt is queued. Each round plays an activity clip for
			// its full length, then the plain idle for a random 1 to 10 s. A single parameter
			// picks the activity clip unless it is empty or "Idle".
			while(fsmMachine.waitForChangeStates.Count==0 && fsmMachine.waitForInterruptStates.Count == 0)
			{
				string animStr = state.messageParams.Length==1?(String)state.messageParams[0]:idleAnims[UnityEngine.Random.Range(0, idleAnims.Length)];
				if(String.IsNullOrEmpty(animStr) || "Idle".Equals(animStr)) 
				{
					animStr = idleAnims[UnityEngine.Random.Range(0, idleAnims.Length)];
				}
				if(spawnInfo.prop.Contains("easter"))
				{
					animStr = "npc_M_idle_easter01";
				}
				CrossFade(animStr, 0.3f);
				yield return new WaitForSeconds(AnimLength(animStr));
				
				CrossFade("npc_M_idle_01", 0.3f);
				yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 10f));
			}
		}
		break;
		case ManState.Talk:
		{
			normalAgent.enabled = false;
			CrossFade("npc_M_talk_01", 0.3f);
			break;
		}
		case ManState.WalkTo:
		{
			// Reloads the spawn's prop if none is held.
			if(!String.IsNullOrEmpty(spawnInfo.prop) && propGo==null) LoadProp(spawnInfo.prop);
			
			// The agent group index differs by movement kind: 0 for walk, 1 for run and shock run,
			// 4 for slow run, 3 for sneak.
			normalAgent.ChangeGroup(0);
			normalAgent.enabled = true;
			
			// The parameter is "target" or "target/clip". "gate_2/run_02" heads for gate_2 playing
			// npc_run_02.
			string posStr = (string)state.messageParams[0];
			string animStr = "npc_M_walk_01";
			if(posStr.Contains("/"))
			{
				string[] posArray = posStr.Split('/');
				posStr = posArray[0];
				animStr = posArray[1];
			}
			if(spawnInfo.prop.Contains("easter"))
			{
				animStr = "npc_M_walk_easter_01";
			}
			animStr = GetAnimName(animStr);
			CrossFade(animStr, 0.3f);
			
			Vector3 pt;
			NavmeshPoint nptPT;
			pt = SingletonScript<SceneMapDistrict>.Instance.GetPosition(posStr);
			nptPT = normalAgent.GetNearestPoint(pt);
			// A nearest point within 0.05 of the world origin is treated as a failed lookup, and
			// the raw map position is used instead.
			if(Vector3.Distance(Vector3.zero, nptPT.point)<0.05f)
			{
				// Set to a point 1000 units up, far from any map target, before the new target is
				// assigned.
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition = pt;
			}
			else
			{
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition =nptPT.point;
			}
			
			break;
		}
		case ManState.RunTo:
		{
			// Same steps as WalkTo, with the run clip, run group and no prop reload.
			normalAgent.ChangeGroup(1);
			normalAgent.enabled = true;
			
			string posStr = (string)state.messageParams[0];
			string animStr = "npc_M_run_01";
			if(posStr.Contains("/"))
			{
				string[] posArray = posStr.Split('/');
				posStr = posArray[0];
				animStr = posArray[1];
			}
			if(spawnInfo.prop.Contains("easter"))
			{
				animStr = "npc_M_run_easter01";
			}
			animStr = GetAnimName (animStr);
			CrossFade(animStr, 0.3f);
			
			Vector3 pt = SingletonScript<SceneMapDistrict>.Instance.GetPosition(posStr);
			NavmeshPoint nptPT = normalAgent.GetNearestPoint(pt);
			if(Vector3.Distance(Vector3.zero, nptPT.point)<0.05f)
			{
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition = pt;
			}
			else
			{
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition =nptPT.point;
			}
			
			break;
		}
		
		case ManState.RunSlowTo:
		{
			// Uses the run clip but agent group 4.
			normalAgent.ChangeGroup(4);
			normalAgent.enabled = true;
			
			string posStr = (string)state.messageParams[0];
			string animStr = "npc_M_run_01";
			if(posStr.Contains("/"))
			{
				string[] posArray = posStr.Split('/');
				posStr = posArray[0];
				animStr = posArray[1];
			}
			if(spawnInfo.prop.Contains("easter"))
			{
				animStr = "npc_M_run_easter01";
			}
			animStr = GetAnimName (animStr);
			CrossFade(animStr, 0.3f);
			
			Vector3 pt = SingletonScript<SceneMapDistrict>.Instance.GetPosition(posStr);
			NavmeshPoint nptPT = normalAgent.GetNearestPoint(pt);
			if(Vector3.Distance(Vector3.zero, nptPT.point)<0.05f)
			{
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition = pt;
			}
			else
			{
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition =nptPT.point;
			}
			
			break;
		}
		case ManState.ShockRunTo:
		{
			normalAgent.ChangeGroup(1);
			normalAgent.enabled = true;
			
			string posStr = (string)state.messageParams[0];
			// Without a clip in the parameter, one of the two shock-run clips is picked at random.
			string animStr = shockRunAnims[UnityEngine.Random.Range(0, shockRunAnims.Length)];
			if(posStr.Contains("/"))
			{
				string[] posArray = posStr.Split('/');
				posStr = posArray[0];
				animStr = posArray[1];
			}
			animStr = GetAnimName (animStr);
			CrossFade(animStr, 0.3f);
			
			Vector3 pt = SingletonScript<SceneMapDistrict>.Instance.GetPosition(posStr);
			NavmeshPoint nptPT = normalAgent.GetNearestPoint(pt);
			if(Vector3.Distance(Vector3.zero, nptPT.point)<0.05f)
			{
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition = pt;
			}
			else
			{
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition =nptPT.point;
			}
				
			break;
		}
		case ManState.SneakTo:
		{
			// Uses the knife-walk clip by default and agent group 3.
			normalAgent.ChangeGroup(3);
			normalAgent.enabled = true;
			
			string posStr = (string)state.messageParams[0];
			string animStr = "npc_M_knife walk_01";
			if(posStr.Contains("/"))
			{
				string[] posArray = posStr.Split('/');
				posStr = posArray[0];
				animStr = posArray[1];
			}
			animStr = GetAnimName(animStr);
			CrossFade(animStr, 0.3f);
			
			Vector3 pt = SingletonScript<SceneMapDistrict>.Instance.GetPosition(posStr);
			NavmeshPoint nptPT = normalAgent.GetNearestPoint(pt);
			if(Vector3.Distance(Vector3.zero, nptPT.point)<0.05f)
			{
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition = pt;
			}
			else
			{
				normalAgent.lastTargetPositionTmp = new Vector3(0, 1000, 0);
				normalAgent.targetPosition =nptPT.point;
			}
				
			break;
		}
		case ManState.Kill:
		{
			String name = (string)state.messageParams[0];
			AbsSpawnItem spawnItem = SingletonScript<SpawnManager>.Instance.GetSpawnItem(name);
			if(spawnItem!=null) 
			{
				// 999999 damage to the named spawn; a name that is not found does nothing.
				spawnItem.Handle(this, MessageType.OnDamage, 999999);
			}
			break;
		}
		case ManState.RotateTo:
		{
			// The parameter is whole degrees of yaw, for example "90". Text that is not an integer
			// makes int.Parse throw.
			int angle = int.Parse((string)state.messageParams[0]);
			Vector3 euler = transform.eulerAngles;
			euler.y = angle;
			transform.eulerAngles = euler;
			break;
		}
		case ManState.Attack:
		{
			Singleton<DoodleLegion>.Instance.EventPost(new jalriNor.Sniper.Messages.NpcWarningEvent(spawnInfo.ID, "Your are under attack!", true));
			normalAgent.enabled = false;
			
			// The parameter must be "shootClip/holdClip"; without a '/', anims[1] throws.
			string[] anims = ((string)state.messageParams[0]).Split('/');
			string animStr = anims[0];
			animStr = GetAnimName(animStr);
			string animStr2 = anims[1];
			animStr2 = GetAnimName(animStr2);
			CrossFade(animStr2, 0.3f);
			
			AbsItem enemy = SingletonScript<SpawnManager>.Instance.GetEnemy(group);
			if(enemy!=null)
			{
				yield return new WaitForSeconds(2f);
				while(fsmMachine.waitForChangeStates.Count==0 && fsmMachine.waitForInterruptStates.Count==0)
				{
					// Worked example with rage 0.5 and no jitter: delta = 1.665 + 2.66 = 4.325,
					// and nextTimer = 4.675. That gives shootTimes = (int)(4.325 × 0.5 × 3) = 6
					// shots about 0.72 s apart. With rage 0, delta is 2.66 but shootTimes is 0, so
					// no shots are fired.
					float delta = 3.33f*propertyInfo.rage + 2.66f+UnityEngine.Random.Range(-propertyInfo.rage,propertyInfo.rage);
					float nextTimer = 9f-delta+UnityEngine.Random.Range(-propertyInfo.rage,propertyInfo.rage);
					CrossFade(animStr, 0.3f);
					
					yield return new WaitForSeconds(AnimLength(animStr));
					
					int shootTimes= (int)(delta * propertyInfo.rage* 3);
					for(int i=0;i<shootTimes;++i)
					{
						// Turns to face the enemy on the horizontal plane only. Damage lands one
						// frame after the turn.
						Vector3 target = enemy.transform.position;
						target.y = _transform.position.y;
						transform.LookAt(target);
						
						yield return null;
						enemy.Handle(this, MessageType.OnDamage, propertyInfo.attack);
						
						SingletonScript<EffectManager>.Instance.Play(fireEffectName, fireTrans.position, fireTrans.eulerAngles, fireTrans, 0.1f);
						SingletonScript<SoundManager>.Instance.PlayEffect(fireSoundName);
						Play(animStr, true);
						StartCoroutine(TrajectoryC(enemy.transform.position));
						
						yield return new WaitForSeconds(delta/shootTimes);
					}
					
					// When both clips are the same there is no pause, and the next burst starts at
					// once.
					if(animStr.Equals(animStr2)==false) 
					{
						CrossFade(animStr2, 0.3f);
						yield return new WaitForSeconds(nextTimer);
					}
				}
			}
			break;
		}
		case ManState.FireOnce:
		{
			normalAgent.enabled = false;
			
			string[] anims = ((string)state.messageParams[0]).Split('/');
			string animStr = anims[0];
			animStr = GetAnimName(animStr);
			SingletonScript<EffectManager>.Instance.Play(fireEffectName, fireTrans.position, fireTrans.eulerAngles, fireTrans, 0.1f);
			SingletonScript<SoundManager>.Instance.PlayEffect(fireSoundName);
			
			Play(animStr, true);
			// With no target, the tracer is aimed 100 units straight ahead along the muzzle.
			StartCoroutine(TrajectoryC(fireTrans.position+fireTrans.rotation*new Vector3(0, 0, 100)));
			break;
		}
		case ManState.Rpg:
		{
			normalAgent.enabled = false;
			
			string[] anims = ((string)state.messageParams[0]).Split('/');
			string animStr = anims[0];
			animStr = GetAnimName(animStr);
												
			SingletonScript<SoundManager>.Instance.PlayEffect(fireSoundName);
			Play(animStr, true);
			AbsItem rpgTarget = SingletonScript<SpawnManager>.Instance.GetEnemy(group);
			// The rocket flies for 0.5 s, the explosion appears 1 unit in front of the target at
			// 0.5 s, and the mission is lost at 0.6 s.
			StartCoroutine(RpgC(rpgTarget, 0.5f));
			
			SingletonScript<Handler>.Instance.HandleDelay(delegate(){
				SingletonScript<EffectManager>.Instance.Play("FX_Explosion_01",
					rpgTarget.transform.position+rpgTarget.transform.rotation*new Vector3(0, 0, 1), Vector3.zero, null, 1f);
			}, 0.5f, true);
			
			SingletonScript<Handler>.Instance.HandleDelay(delegate(){
				GameManager.Instance.OnLose(String.Empty, null);
			
			}, 0.6f, true);
			
			// The player's view turns to a point 1.5 units above this NPC's feet.
			Vector3 lookVec3 = _transform.position;
			lookVec3.y = lookVec3.y+1.5f;
			GameManager.Instance.playerController.LookAt(lookVec3);
			break;
		}
		case ManState.Fire:
		{
			normalAgent.enabled = false;
			
			string[] anims = ((string)state.messageParams[0]).Split('/');
			string animStr = anims[0];
			animStr = GetAnimName(animStr);
			// A single clip is allowed here. If only one clip is given, the 2 s opening hold and
			// the pauses between bursts are skipped.
			string animStr2 = anims.Length==1?anims[0]:anims[1];
			animStr2 = GetAnimName(animStr2);
			if(animStr2.Equals(animStr)==false)
			{
				CrossFade(animStr2, 0.3f);
				yield return new WaitForSeconds(2f);
			}
			while(fsmMachine.waitForChangeStates.Count==0 && fsmMachine.waitForInterruptStates.Count==0)
			{
				float delta = 3.33f*propertyInfo.rage + 2.66f+UnityEngine.Random.Range(-propertyInfo.rage,propertyInfo.rage);
				float nextTimer = 9f-delta+UnityEngine.Random.Range(-propertyInfo.rage,propertyInfo.rage);
				CrossFade(animStr, 0.3f);
				
				yield return new WaitForSeconds(AnimLength(animStr));
				
				int shootTimes= (int)(delta * propertyInfo.rage* 3);
				for(int i=0;i<shootTimes;++i)
				{
					// Same burst timing as Attack, but nothing is damaged; each tracer flies 100
					// units ahead of the muzzle.
					SingletonScript<EffectManager>.Instance.Play(fireEffectName, fireTrans.position, fireTrans.eulerAngles, fireTrans, 0.1f);
					SingletonScript<SoundManager>.Instance.PlayEffect(fireSoundName);
					
					Play(animStr, true);
					StartCoroutine(TrajectoryC(fireTrans.position+fireTrans.rotation*new Vector3(0, 0, 100)));
					
					yield return new WaitForSeconds(delta/shootTimes);
				}
				if(animStr.Equals(animStr2)==false) 
				{
					CrossFade(animStr2, 0.3f);
					yield return new WaitForSeconds(nextTimer);
				}
			}
			break;
		}
		case ManState.HideAndFire:
		{
			// Only plays the clip; the agent is left as it is.
			string animStr = (string)state.messageParams[0];
			animStr = GetAnimName(animStr);
			CrossFade(animStr, 0.3f);
			break;
		}
		case ManState.SendEvent:
		{
			String param = (string)state.messageParams[0];
			// The parameter is "spawnName*eventName"; the event is sent to that spawn as
			// OnEventTrigger.
			string[] infos = param.Split('*');
			AbsSpawnItem spawnItem = SingletonScript<SpawnManager>.Instance.GetSpawnItem(infos[0]);
			spawnItem.Handle(this, MessageType.OnEventTrigger, infos[1]);
			break;
		}
		case ManState.PlayAnimation:
		{
			normalAgent.enabled = false;
			
			string animStr = (string)state.messageParams[0];
			animStr = GetAnimName(animStr);
			CrossFade(animStr, 0.3f);
			break;
		}
		case ManState.PlaySound:
		{
			String path = (string)state.messageParams[0];
			SingletonScript<SoundManager>.Instance.PlayEffect(path);
			break;
		}
		case ManState.LoadProp:
		{
			String path = (string)state.messageParams[0];
			LoadProp(path);
			break;
		}
		case ManState.DestroyProp:
		{
			DestroyProp();
			break;
		}
		case ManState.KillerPlayer:
		{
			string animStr = (string)state.messageParams[0];
			animStr = GetAnimName(animStr);
			CrossFade(animStr, 0.3f);
			
			Vector3 lookVec3 = _transform.position;
			lookVec3.y = lookVec3.y+1.5f;
			GameManager.Instance.playerController.LookAt(lookVec3);
			
			// The player's hands and gun are hidden. A shot is traced toward the group's enemy
			// only when a muzzle exists, and the mission is lost 0.1 s later.
			InputPlayerController player = GameManager.Instance.playerController;
			player.HideHands();
			player.gun.Hide();
			
			AbsItem target = SingletonScript<SpawnManager>.Instance.GetEnemy(group);
			if(fireTrans!=null)
			{
				SingletonScript<EffectManager>.Instance.Play(fireEffectName, fireTrans.position, fireTrans.eulerAngles, fireTrans, 0.1f);
				SingletonScript<SoundManager>.Instance.PlayEffect(fireSoundName);
				StartCoroutine(TrajectoryC(target.transform.position));
			}
			
			SingletonScript<Handler>.Instance.HandleDelay(delegate(){
				GameManager.Instance.OnLose(String.Empty, null);
			
			}, 0.1f, true);
			
			break;
		}
		case ManState.SuicideBomb:
		{
			SingletonScript<SoundManager>.Instance.PlayEffect("explode");
			SingletonScript<EffectManager>.Instance.Play("FX_Explosion_01", _transform.position, Vector3.zero, null, 1f);
			Singleton<DoodleLegion>.Instance.EventPost(this);
			// Everything with an AbsItem within 5 units takes 999999 damage and is then notified,
			// 0.1 s later, from the Handler.
			SingletonScript<Handler>.Instance.HandleDelay(delegate(){
					foreach(Collider collider in Physics.OverlapSphere(_transform.position, 5))
					{
						AbsItem item = collider.gameObject.GetComponent<AbsItem>();
						if(item!=null)
						{
							item.Handle(this, MessageType.OnDamage, 999999);
							item.Handle(this, MessageType.OnNotify);
						}
					}
			}, 0.1f, false);
			// This object is switched off at once, so the damage pass runs from the Handler.
			enabled = false;
			gameObject.SetActiveRecursively(false);
			break;
		}
		case ManState.Dead:
		{			
			Singleton<DoodleLegion>.Instance.EventPost(new jalriNor.Sniper.Messages.NpcWarningEvent(spawnInfo.ID, String.Empty, false));
			
			if(state.messageParams.Length==1 && GameManager.Instance.setting_blood)
				Debug.Log("!! 不显示血迹SingletonScript<EffectManager>.Instance.Play(FX_Bloodshot_01, this.headTrans.position, Vector3.zero, null, 1f);");

			// One parameter names the clip; none, empty or "Dead" picks a random death clip.
			String anim = state.messageParams.Length==1?(String)state.messageParams[0]:deadAnims[UnityEngine.Random.Range(0, deadAnims.Length)];
			if(String.IsNullOrEmpty(anim) || sDeadAnim.Equals(anim)) 
			{
				anim = deadAnims[UnityEngine.Random.Range(0, deadAnims.Length)];
			}
			anim = GetAnimName(anim);
			CrossFade(anim, 0.3f);
			normalAgent.enabled = false;
			shadowMeshRenderer.enabled = false;
			
			// The parent spawn, if any, is told that a child died.
			if(parentItem!=null) parentItem.Handle(this, MessageType.OnChildDead);
			
			// Kill counters update 0.1 s later. The group key uses group_id up to its first dot,
			// so "3.2" increments "group_3_killed".
			SingletonScript<Handler>.Instance.HandleDelay(delegate(){
				if(!String.IsNullOrEmpty(spawnInfo.tag)) Singleton<GameContext>.Instance.SetKv("TMP_TAG", spawnInfo.tag);
				Singleton<GameContext>.Instance.killed_id = spawnInfo.ID;
				++Singleton<GameContext>.Instance.og_kill_count;
				if(spawnInfo.tag.Equals("Target")) ++Singleton<GameContext>.Instance.og_kill_target_count;
				String key = String.Format("group_{0}_killed", spawnInfo.group_id.Split('.')[0]);
				Singleton<GameContext>.Instance.SetKv(key, Singleton<GameContext>.Instance.GetKv<int>(key)+1);
				++Singleton<GameContext>.Instance.st_enemy_killed_total;
			}, 0.1f, true);
			
			// With the component disabled, Handle skips its own cases, so further damage, hits and
			// aim changes are ignored.
			this.enabled = false;
			break;
		}
		case ManState.ShowWarning:
		{
			String warning = (String)state.messageParams[0];
			Singleton<DoodleLegion>.Instance.EventPost(new jalriNor.Sniper.Messages.NpcWarningEvent(spawnInfo.ID, warning, true));
			break;
		}
		case ManState.Disappear:
		{
			this.enabled = false;
			gameObject.SetActiveRecursively(false);
			break;
		}
		}
		
		// Yielded by every body that leaves the switch.
		yield return jalriNor.FSM.CrFSMUtils.CR_SKIP;
	}
	
	private IEnumerator TrajectoryC(Vector3 position)
	{
		// A pooled tracer is aimed from the muzzle at the position plus up to 1 unit of random
		// offset on each axis, then returned to the pool after 3 s. If the pool gives nothing,
		// nothing is shown.
		GameObjectRecycle.GoRecycleItem item = SingletonScript<EffectManager>.Instance.GetEffect("bullettail_01");
		if(item!=null)
		{
			item.go.SetActiveRecursively(true);
			item.go.transform.position = fireTrans.position;
			item.go.transform.LookAt(position + new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f)));
			yield return new WaitForSeconds(3);
			item.Release();
		}
		else
		{
			yield break;
		}
	}
	
	private IEnumerator RpgC(AbsItem target, float time)
	{
		GameObjectRecycle.GoRecycleItem item = SingletonScript<EffectManager>.Instance.GetEffect("FX_Smoke_RPG");
		// Needs this child path inside the held prop. If it or the smoke effect is missing, the
		// smoke is released and nothing flies.
		Transform tran = propGo.transform.Find(@"clothing_RPG_01/WP_RPG_01B");
		
		float maxTime = time;
		float timer = 0;

		if(item!=null && tran!=null)
		{
			item.go.SetActiveRecursively(true);		
			item.go.transform.parent = tran.GetChild(0);
			item.go.transform.localPosition = Vector3.zero;
			
			Vector3 start = fireTrans.position;
			while(maxTime>timer)
			{
				tran.LookAt(target.transform.position);
				// The rocket is moved along a straight line to the target's current position. At
				// timer 0.25 of 0.5 it is halfway there.
				tran.position = Vector3.Lerp(start, target.transform.position, timer/maxTime);
				timer = timer + UnityEngine.Time.deltaTime;
				yield return null;
			}
			
			item.Release();
		}
		else
		{
			if(item!=null) item.Release();
			yield break;
		}
	}
	
	public String GetAnimName(String playAnimName)
	{
		// Every "A_" is removed, then "npc_" is prefixed unless it is already present. "A_wave"
		// becomes "npc_wave", and "npc_M_walk_01" is unchanged.
		playAnimName = playAnimName.Replace("A_", String.Empty);
		if(playAnimName.Contains("npc_")==false) playAnimName = "npc_"+playAnimName;
		return playAnimName;
	}
	
	public override void Handle<T>(jalriNor.Sniper.Messages.IMessageHandler source, SwitchMessage<jalriNor.Sniper.Messages.MessageType, T> switchMessage, params object[] messages)
	{
		// These cases apply only while the component is enabled; the base handler runs in every
		// case.
		if(enabled)
		{
			// IsLastShot answers whether an attack would drop hp to zero or below. With currentHp
			// 30 and attack 30, the answer is true.
			switchMessage.
			Case(MessageType.IsLastShot, (int attack)=>{return new SWValue<bool>(propertyInfo.currentHp<=attack);})
			.
			Case(MessageType.OnDamage, (int attack)=>{
				// Reaching zero forces Dead through ResetState and swaps the material to plain
				// diffuse, which also removes any scan highlight.
				propertyInfo.currentHp = propertyInfo.currentHp-attack;
				if(propertyInfo.currentHp<=0)
				{
					ResetState(ManState.Dead);
					
					SkinnedMeshRenderer renderer = GetComponent<SkinnedMeshRenderer>();
					renderer.material.shader = Shader.Find("Mobile/Diffuse");
				}
			}).
			Case(MessageType.OnExplode, ()=>{++Singleton<GameContext>.Instance.st_explode_killed;}).
			Case(MessageType.OnHit, (Vector3 position, Vector3 normal)=>{
				try
				{
					// A random hit clip plays on layer 100 over the current motion. Any exception
					// here is discarded.
					if(Singleton<GameContext>.Instance.setting_blood)
						Debug.Log("!! SingletonScript<EffectManager>.Instance.Play(FX_Bloodshot_01, position, Vector3.zero, null, 1f);");
					SingletonScript<SoundManager>.Instance.PlayEffect("hit_man");
					Play(hitAnims[UnityEngine.Random.Range(0, hitAnims.Length)]);
				}
				catch(Exception)
				{
				}
			}).
			Case(MessageType.OnNotify, ()=>{
				spawnInfo.Notify();
			}).
			Case(MessageType.OnAim, ()=>{
				// Aiming turns the rim green and unaiming turns it back red, but only while the
				// scan shader is on.
				if(enabled)
				{
					SkinnedMeshRenderer renderer = GetComponent<SkinnedMeshRenderer>();
					if(renderer!=null && renderer.material.shader.name.Equals("jalriNor/Scan"))
					{
						renderer.material.SetColor("_RimColor", Color.green);
					}
				}
			}).
			Case(MessageType.OnUnaim, ()=>{
				if(enabled)
				{
					SkinnedMeshRenderer renderer = GetComponent<SkinnedMeshRenderer>();
					if(renderer!=null && renderer.material.shader.name.Equals("jalriNor/Scan"))
					{
						renderer.material.SetColor("_RimColor", Color.red);
					}
				}
			});
		}
		
		base.Handle<T> (source, switchMessage, messages);
	}

	private void OnAgentNavEvent(object controller, NavigationEvent args)
	{
		switch (args.navEvent)
        {
        	case NavEventType.ReachedGoal:
				// Only the walk, run and sneak states react; slow run and shock run do not. The
				// position is recorded, and if the NPC has moved less than 0.1 units after 0.2 s,
				// the agent stops and the NPC goes back to Idle.
				if(this.fsmMachine.CurrentEnum==ManState.RunTo || this.fsmMachine.CurrentEnum==ManState.WalkTo || this.fsmMachine.CurrentEnum==ManState.SneakTo)
				{
					tmpPos = _transform.position;
					SingletonScript<Handler>.Instance.HandleDelay(delegate(){
						if(Vector3.Distance(tmpPos, _transform.position)<0.1f)
						{
							normalAgent.enabled = false;
							ChangeState(ManState.Idle);
						}}
					, 0.2f, true);
					
				}
        		break;
        	// Other navigation events are ignored.
        	case NavEventType.NewGoal:
        		break;
			case NavEventType.NavFailed:
        		break;
			case NavEventType.NavSuspended:
        		break;
			case NavEventType.NavActivated:
        		break;
        }
	}	
}
