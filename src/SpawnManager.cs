/*
 * Scene-wide registry of spawn items built from spawn data. Init either adopts items already
 * placed in spawnItems or instantiates one item per SpawnInfo. In both cases each item is
 * subscribed to its info's trigger. A trigger wakes every item with a matching ID exactly once,
 * and then stops listening. The lookup helpers scan spawnItems in list order, so when several
 * items match, the first one wins.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using jalriNor.Unity;
using jalriNor.Excel;
using jalriNor.Cs;
using jalriNor.Devs;
using jalriNor.Legion.Routers.Common;
using jalriNor.Sniper.Core;
using jalriNor.Legion;

public class SpawnManager : jalriNor.Unity.SingletonScript<SpawnManager> {
	
	public List<SpawnInfo> spawnInfos;
	
	public List<AbsSpawnItem> spawnItems;

	public void Init(){
		StartCoroutine( InitC());
	}
	
	public Action onLoaded = null;
	
	public IEnumerator InitC(){
		// Items already exist, so they are only subscribed and hidden. No progress bar is updated
		// in this branch.
		if( spawnItems.Count > 0) {
			for(int i=0;i<spawnInfos.Count;i++){
				var spawnInfo = spawnInfos[i];
				spawnInfo.Retain( OnTrigger);
			}
			for( int i=0;i<spawnItems.Count;i++){
				var spawnItem = spawnItems[i];
				// Resets generateTime to -1 on every pre-placed item's spawn info.
				spawnItem.spawnInfo.generateTime =  -1;
				// Static items stay active. All others are hidden until their trigger wakes them.
				if( !( spawnItem is AbsSpawnStaticItem)){
					spawnItem.gameObject.SetActiveRecursively( false);
				}
			}
			
			
			yield return null;
		}else{
			for(int i=0;i<spawnInfos.Count;i++){
				var spawnInfo = spawnInfos[i];
				if( spawnInfo != null){
					spawnInfo.Retain( OnTrigger);
					Spawn(spawnInfo);

					// Spawning fills the sSpawnProgress share of the bar after the playing and
					// scene shares. Item 2 of 10 adds 0.2 of that share. Each yield spreads the
					// spawning over frames.
					NGUIManager.Instance.SetProgress( NGUIManager.sPlayingProgress + NGUIManager.sSceneProgress + i * 1.0f / spawnInfos.Count * NGUIManager.sSpawnProgress);
					yield return null;
				}
			}
		}
		
		// Runs once, after either branch has finished.
		if( onLoaded!= null){
			onLoaded();
		}
	}
	
	public void OnDestroy(){
		
		Clear();
	}
	
	/// <summary>
	/// Unsubscribes OnTrigger and drops all other listeners from every spawn info.
	/// </summary>
	public void Clear(){
		
		for(int i=0;i<spawnInfos.Count;i++){
			var spawnInfo = spawnInfos[i];
			spawnInfo.Release( OnTrigger);
			spawnInfo.ClearListening();
		}
	}
	
	public AbsSpawnItem GetSpawnItem( string id){
		for( int i=0;i< spawnItems.Count;i++){
			var spawnItem = spawnItems[i];
			if( id.Equals( spawnItem.spawnInfo.ID)){
				return spawnItem;
				
			}
		}
		return null;
	}

	/// <summary>
	/// Only the ManBad group has an enemy, the player controller. Every other group returns null.
	/// </summary>
	public AbsItem GetEnemy( AbsItem.Group group) {
		switch( group){
			case AbsItem.Group.ManBad:
				return GameManager.Instance.playerController;
			case AbsItem.Group.Item:
				return null;
			case AbsItem.Group.Player:
				return null;
			case AbsItem.Group.Scene:
				return null;
			default:
				return null;
		}
	}
	
	public void Spawn( SpawnInfo spawnInfo, bool runInMissionBuilder = false){
		try{
		// Car spawners are skipped on devices that are neither high nor mid level.
		if (spawnInfo.path.Contains("CarSpawner") && !SysInfoManager.IsSysLevelHighOrMid) {
				return;
				}
		var item = ResourcesProvider.InstantiateComponent<AbsSpawnItem>( spawnInfo.path);
		// Name becomes "_" + ID + "_" + class name, e.g. "_12_TargetItem".
		item.name = "_" + spawnInfo.ID + "_" + item.GetType().Name;
		
			item.spawnInfo = spawnInfo;
			item.transform.parent = transform;
			// Starts not awake, so WakeUp will run the item's wake logic on its first trigger.
			item.awake = false;
			if( item is AbsManController){
				var manController = item as AbsManController;
		manController.inited = false;
		
		if( runInMissionBuilder){
			manController.Init();
		}
			}

				item.transform.position = UnityHelper.StrToVector3(spawnInfo.spawn_position);
				item.transform.eulerAngles = UnityHelper.StrToVector3(spawnInfo.spawn_rotaion);
						// In play the item stays inactive until woken. The mission builder shows
						// it at once and has already run Init on man controllers.
						item.gameObject.SetActiveRecursively( runInMissionBuilder);

				item.LoadFromSpawnInfo();
				// Added only after every step succeeds. Any exception is logged and the item is
				// left out of the list.
				spawnItems.Add( item);
			}catch ( Exception e){
				Logger.E( e);
			}
			
	}

	
	public void WakeUp( AbsSpawnItem spawnItem){
		// The awake flag makes waking idempotent, so repeated triggers run an item's WakeUp only
		// once.
		if( !spawnItem.awake){
			spawnItem.awake = true;
			spawnItem.WakeUp();
		}
		
	}
	
	public void OnTrigger( SpawnInfo spawnInfo){
		for( int i=0;i< spawnItems.Count;i++){
			var spawnItem = spawnItems[i];
			// Every item sharing the ID is woken. The first match stops the info from calling back
			// again.
			if( spawnInfo.ID.Equals( spawnItem.spawnInfo.ID)){
				WakeUp( spawnItem);
				spawnInfo.StopListening( OnTrigger);
			}
		}
	}

	/// <summary>
	/// True only when exactly one enabled Target-tagged item remains and it is this item, or is the
	/// item this wrapper points to. Two remaining targets give false.
	/// </summary>
	public bool IsLastTarget( AbsItem item){
		var targets = 0;
		var f = false;;
		for( int i=0;i< spawnItems.Count;i++){
			var spawnItem = spawnItems[i];
			if( spawnItem != null && spawnItem.spawnInfo.tag.Equals( "Target") && spawnItem.enabled){
					targets++;
					if( spawnItem == item){
						f = true;
					} else if( item is WrapperManController && (item as WrapperManController).targetItem == spawnItem){
						f = true;
					} else if( item is WrapperItem && (item as WrapperItem).targetItem == spawnItem){
						f = true;
					}
			}
		}

		return targets == 1 && f;
	}
	
	public T GetSpawnItem<T>() where T: AbsSpawnItem{
		for( int i=0;i< spawnItems.Count;i++){
			var spawnItem = spawnItems[i];
			if( spawnItem is T) {
				return spawnItem as T;
			}
		}
		// Returns null when no item is of type T.
		return default( T);
	}
	
	public List<T> GetSpawnItems<T>() where T: AbsSpawnItem{
		var items = new List<T>();
		for( int i=0;i< spawnItems.Count;i++){
			var spawnItem = spawnItems[i];
			if( spawnItem is T) {
				items.Add( spawnItem as T);
			}
		}
		return items;
	}
	
	public List<PositionItem> GetPositionItems( int positionGroup){
		var items = new List<PositionItem>();
		for( int i=0;i< spawnItems.Count;i++){
			var spawnItem = spawnItems[i];
			if( spawnItem is PositionItem) {
				var p = spawnItem as PositionItem;
				if( p.positionGroup == positionGroup) {
					items.Add( p);
				}
			}
		}
		return items;
	}
}
