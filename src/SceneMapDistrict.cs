/*
 * Builds a mission's map by loading its blocks and parenting each one under this object. The
 * blocks are either a fixed set of eight or the comma-separated list in
 * missionInfo.mission_blocks. Each block, whether loaded or skipped, calls OnLoaded once. That
 * count drives the loading progress; at the target, OnLoaded collects the SceneMapBlock children,
 * reloads shaders and lightmaps on mid or high systems, static-batches the map and raises
 * onLoaded. GetPosition and GetRandomPosition read the collected blocks, so they rely on loading
 * having finished, and Init relies on missionInfo being set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Legion.Routers.Common;
using jalriNor.Unity;

public class SceneMapDistrict : SingletonScript<SceneMapDistrict> {
  public MissionInfo missionInfo;
  public List<SceneMapBlock> sceneMapBlocks;
  private int currentBlock;
  private int targetBlock;
  public Action onLoaded;

  public void Init() {
    SingletonScript<Handler>.Instance.StartCoroutineCustom(InitC());
  }

  public IEnumerator InitC() {
    // Deactivates every child, then re-activates only this object, so blocks already present stay
    // hidden.
    gameObject.SetActiveRecursively(false);
    gameObject.active = true;
    this.currentBlock = 0;
    if (string.IsNullOrEmpty(missionInfo.mission_blocks)) {
      // The target equals the eight default blocks started below.
      this.targetBlock = 8;
      InitBlock("SceneMap/", "b01", OnLoaded);
      InitBlock("SceneMap/", "b02", OnLoaded);
      InitBlock("SceneMap/", "b03", OnLoaded);
      InitBlock("SceneMap/", "b04", OnLoaded);
      InitBlock("SceneMap/", "c01_out", OnLoaded);
      InitBlock("SceneMap/", "c02_out", OnLoaded);
      InitBlock("SceneMap/", "c03_out", OnLoaded);
      InitBlock("SceneMap/", "c04_out", OnLoaded);
    } else {
      string[] blockNames = missionInfo.mission_blocks.Split(',');
      this.targetBlock = blockNames.Length;
      for (int i = 0; i < blockNames.Length; i++) {
        // Waits five frames before each listed block, spreading the loads out; the default set is
        // started all at once.
        for (int frame = 0; frame < 5; frame++) {
          yield return new WaitForEndOfFrame();
        }
        InitBlock("SceneMap/", blockNames[i], OnLoaded);
      }
    }
  }

  void InitBlock(string path, string name, Action onLoaded) {
    // On low systems, block names containing "c0" are skipped but still counted through onLoaded,
    // so the target is reached.
    if (name.Contains("c0") && !SysInfoManager.IsSysLevelHighOrMid) {
      onLoaded.Invoke();
      return;
    }
    var abd = AssetBundleLoader.Instance.GetAssetBundleData(name);
    // A block not found in an asset bundle loads from Resources at path + name; a null asset is
    // counted without being instantiated.
    if (abd == null) {
      StartCoroutine(LoadAsyncC((path + name), delegate(GameObject origGo) {
        if (origGo != null) {
          GameObject go = Instantiate(origGo) as GameObject;
          go.name = go.name.Replace("(Clone)", string.Empty);
          go.transform.parent = transform;
        }
        OnLoaded();
      }));
    } else {
      ResourcesProvider.InstantiateAsync<GameObject>("r://" + abd.assetBundleName.Replace(".assetbundle", string.Empty) + "." + name, delegate(GameObject go) {
        go.name = go.name.Replace("(Clone)", string.Empty);
        go.transform.parent = transform;
        onLoaded.Invoke();
      });
    }
  }
  IEnumerator LoadAsyncC(string path, Action<GameObject> callback) {
    ResourceRequest r = Resources.LoadAsync(path);
    while (!r.isDone) {
      yield return null;
    }
    GameObject go = r.asset as GameObject;
    callback(go);
  }

  void OnLoaded() {
    currentBlock += 1;
    if (currentBlock >= targetBlock) {
      // Collected only once every block has reported, so the position lookups below see the whole
      // map.
      sceneMapBlocks = GetComponentsInChildren<SceneMapBlock>().ToList();
      if (SysInfoManager.IsSysLevelHighOrMid) {
        foreach (var renderer in GetComponentsInChildren<Renderer>()) {
          // Reassigns each material's shader by looking it up again by its own name.
          renderer.sharedMaterial.shader = Shader.Find(renderer.sharedMaterial.shader.name);
        }
      }
      if (SysInfoManager.IsSysLevelHighOrMid) {
        SingletonScript<LightmapManager>.Instance.Reload();
      }
      // Runs after every block is parented, so all blocks are batched together.
      StaticBatchingUtility.Combine(gameObject);
      if (onLoaded != null) {
        onLoaded.Invoke();
      }
    } else {
      // Progress is the playing base plus the loaded fraction of the scene share; for example, 3
      // of 8 blocks adds 0.375 × sSceneProgress.
      SingletonScript<NGUIManager>.Instance.SetProgress(NGUIManager.sPlayingProgress + (currentBlock * 1.0f / targetBlock * NGUIManager.sSceneProgress), false);
    }
  }

  public Vector3 GetPosition(string publicPositionName) {
    if (string.IsNullOrEmpty(publicPositionName)) {
      return GetRandomPosition();
    }
    // A "block.tag" name searches that block first. Otherwise, or if nothing is found there, every
    // block is searched with the whole string.
    if (publicPositionName.Contains(".")) {
      var tag = publicPositionName.Split('.');
      var blockName = tag[0];
      var tagName = tag[1];
      for (int i = 0; i < sceneMapBlocks.Count; i++) {
        SceneMapBlock smb = sceneMapBlocks[i];
        if (blockName.Equals(smb.name)) {
          var p = sceneMapBlocks[i].GetPosition(tagName);
          if (p.y > -1000) {
            return p;
          }
        }
      }
    }
    for (int i = 0; i < sceneMapBlocks.Count; i++) {
      var p = sceneMapBlocks[i].GetPosition(publicPositionName);
      if (p.y > -1000) {
        return p;
      }
    }
    return Vector3.zero;
  }

  public Vector3 GetRandomPosition() {
    // Picks a block, then one of its public positions, each uniformly at random.
    var block = UnityEngine.Random.Range(0, sceneMapBlocks.Count);
    var pos = UnityEngine.Random.Range(0, sceneMapBlocks[block].publicPositions.Count);
    return sceneMapBlocks[block].publicPositions[pos].position;
  }

}
