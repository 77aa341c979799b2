/*
 * Base for guns. UseC spends a round and asks the user for a ShotInfo. It then either applies the
 * hit at once through NormalMotion or plays a bullet or camera slow-motion sequence through
 * SlowMotion, which calls Hit later. Hit applies body or head-shot damage and notifies nearby
 * items; when armed, it also deals explosion damage. Init rebuilds the attachments and renderer
 * list from weaponInfo, schedules the paint through ResetPaint and refills the magazine through
 * Reset, so weaponInfo must be set before Init runs. Subclasses supply animations, OnFire and the
 * head-shot scale.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using jalriNor.Cs;
using jalriNor.Devs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.Routers;
using jalriNor.Legion.Routers.Common;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using jalriNor.Unity;

public abstract class AbsGun : AbsWeapon {

    /// <summary>
    /// When true, UseC fires a visible bullet through SlowMotion instead of taking the instant
    /// NormalMotion path.
    /// </summary>
    public bool isUseBullet;
    /// <summary>
    /// Arms one explosive shot: Hit plays the blast, damages items within 5 units and clears this
    /// flag, so it covers only the next hit.
    /// </summary>
    public bool isExplode;
    /// <summary>
    /// When true, UseC does not decrement current_cart, so IsAvailable keeps its current answer.
    /// </summary>
    public bool isUnlimit;

    // 当前子弹数
    public int current_cart;

    // 更新间隔
    public float timeStep = 0.1f;

    // 声音名
    public string soundName;

    /// <summary>
    /// Mount points for the four attachment slots; Init clears each one, and LoadPart parents the
    /// loaded part under it at zero local offset.
    /// </summary>
    public Transform muzzleTrans;
    public Transform bodyTrans;
    public Transform scopeTrans;
    public Transform magazineTrans;

    /// <summary>
    /// First child renderer found by Init; ResetPaintInfo gives only this renderer the base and
    /// mask textures.
    /// </summary>
    Renderer mainRenderer;

    float lastSoundTime;

    protected AbsGun() {
    }

    /// <summary>
    /// Multiplier applied to weaponInfo damage when Hit lands on a head bone; the product is
    /// truncated to int.
    /// </summary>
    public abstract float GetHeadShotScale();

    /// <summary>
    /// Used by Init as both the x and y scale of aimCurve.
    /// </summary>
    public abstract float GetSta();

    public abstract IEnumerator IdleC(AbsItem user);

    public abstract IEnumerator AimC(AbsItem user);

    public abstract IEnumerator ReloadC(AbsItem user);

    public abstract IEnumerator WalkC(AbsItem user);

    public abstract IEnumerator WalkDoneC(AbsItem user);

    public abstract void OnFire(AbsItem user, ShotInfo shotInfo);

    public abstract Vector2 GetDelta(Vector2 delta, float fov);

    // @Override
    public override IEnumerator UseC(AbsItem user) {
        // The round is spent before the target check, so it is used even when the user returns no
        // ShotInfo or no target; the shot sound plays only when a target exists. The coroutine
        // ends after one step.
        if (IsAvailable()) {

            if (!isUnlimit) {
                current_cart--;
            }

            ShotInfo shotInfo = user.Handle<ShotInfo>(this, MessageType.GetShotInfo);
            if(shotInfo != null && shotInfo.target != null) {
                if(!isUseBullet) {
                    NormalMotion(user, shotInfo);
                } else {
                    // The slow recoil curve is fired here; recoilCurve is fired only by
                    // NormalMotion.
                    recoilCurveSlow.Fire();
                    OnFire(user, shotInfo);
                    SlowMotion(user, shotInfo, true);
                }
                SoundManager.Instance.PlayEffect(soundName);
            }
        }
        yield break;
    }

    /// <summary>
    /// Instant-shot path. A kill is predicted with base damage, not head-shot damage. A kill on the
    /// last spawned target switches to the camera slow-motion path. A killing head shot on a target
    /// tagged "Target" briefly slows time. Any other shot calls Hit directly. Recoil and OnFire
    /// follow unless something throws.
    /// </summary>
    public void NormalMotion(AbsItem user, ShotInfo shotInfo) {
        try {
            // 判断秒杀
            bool isKill = false;
            try {
                // If the target cannot answer IsLastShot, the inner catch leaves isKill false and
                // the shot is handled as a normal hit.
                isKill = shotInfo.target.Handle<SWValue<bool>>(this, MessageType.IsLastShot, weaponInfo.GetDamageCurrent()).value;
                if (isKill) {
                    // Kill statistics are credited by the type of the player's current gun, not
                    // this instance; the quick-kill total counts every predicted kill.
                    var gun = GameManager.Instance.playerController.gun;
                    if (gun is SniperRifle) {
                        Singleton<GameContext>.Instance.st_sniper_killed++;
                    } else if (gun is AssaultRifle) {
                        Singleton<GameContext>.Instance.st_assault_killed++;
                    } else if (gun is Pistol) {
                        Singleton<GameContext>.Instance.st_pistol_killed++;
                    }
                    Singleton<GameContext>.Instance.st_quick_killed++;
                }
            } catch (Exception) {
            }

            bool isLastTarget = SpawnManager.Instance.IsLastTarget(shotInfo.target);
            // Head test: true when the target's name is a substring of sHeadName, e.g.
            // "Dummy_head" matches.
            if (sHeadName.Contains(shotInfo.target.name) && isKill) {
                if (isLastTarget) {
                    SlowMotion(user, shotInfo, false);
                    // Posted once SlowMotion returns, which may be before its deferred Hit has
                    // run.
                    Singleton<DoodleLegion>.Instance.EventPost(new HidePlayingEvent());
                } else if (shotInfo.target is AbsSpawnItem && "Target".Equals(((AbsSpawnItem)shotInfo.target).spawnInfo.tag)) {
                    // Slows the game to a fifth of normal speed, and Handler restores it after a
                    // 0.2 delay.
                    Time.timeScale = 0.2f;
                    Handler.Instance.HandleDelay(() => {
                        Time.timeScale = 1;
                    }, 0.2f);
                    Hit(shotInfo);
                } else {
                    Hit(shotInfo);
                }
            } else if (isKill && isLastTarget) {
                SlowMotion(user, shotInfo, false);
                Singleton<DoodleLegion>.Instance.EventPost(new HidePlayingEvent());
            } else {
                Hit(shotInfo);
            }

            // recoilOffsetCurve may be left unassigned.
            recoilCurve.Fire();
            if (recoilOffsetCurve != null) {
                recoilOffsetCurve.Fire();
            }

            OnFire(user, shotInfo);
        } catch (Exception) {
        }
    }

    /// <summary>
    /// Head bone names joined in one string and matched with Contains against target names.
    /// </summary>
    static string sHeadName = "Bip001 Head, Dummy_head";

    /// <summary>
    /// Deferred-hit presentation. With showBullet, a pooled bullet flies from the fire position to
    /// the hit point and Hit runs after 0.1. Otherwise, when IsBulletTime is true, a timeline flies
    /// the camera along the shot and its callback runs Hit. In any other case Hit runs at once.
    /// Errors are logged.
    /// </summary>
    public void SlowMotion(AbsItem user, ShotInfo shotInfo, bool showBullet) {
        try {
            if (showBullet) {
                // 播子弹动画
                CompRecycleItem<Bullet> bulletItem = BulletRecycle.Instance.Retain();
                if (bulletItem != null) {
                    Transform trans = user.Handle<Transform>(this, MessageType.GetFirePosition);
                    bulletItem.comp.transform.position = trans.position;
                    bulletItem.comp.transform.rotation = trans.rotation;
                    bulletItem.comp.transform.LookAt(shotInfo.raycastHit.point);
                    // Speed is set so the bullet covers the distance in 0.1, matching the Hit
                    // delay: a point 50 units away gives a z velocity of 500.
                    bulletItem.comp.velocity.z = Vector3.Distance(trans.position, shotInfo.raycastHit.point) / 0.1f;
                    bulletItem.comp.recycleItem = bulletItem;
                    bulletItem.comp.Shoot(weaponInfo.GetDamageCurrent(), true);

                    SoundManager.Instance.PlayEffect("bullet_time");

                    // For the last target, the bullet's own Hit and the time-scale reset come
                    // after 0.4; for other targets, after 0.3.
                    if (SpawnManager.Instance.IsLastTarget(shotInfo.target)) {
                        Handler.Instance.HandleDelay(() => {
                            Hit(shotInfo);
                        }, 0.1f);
                        Handler.Instance.HandleDelay(() => {
                            if(bulletItem != null) {
                                bulletItem.comp.Hit();
                            }
                            Time.timeScale = 1;
                        }, 0.4f);
                    } else {
                        Handler.Instance.HandleDelay(() => {
                            Hit(shotInfo);
                        }, 0.1f);
                        Handler.Instance.HandleDelay(() => {
                            if (bulletItem != null) {
                                bulletItem.comp.Hit();
                            }
                            Time.timeScale = 1;
                        }, 0.3f);
                    }
                }
            } else if (IsBulletTime()) {
                // 播摄像机动画
                Transform trans = user.Handle<Transform>(this, MessageType.GetFirePosition);

                // The bullet_03 transform under the timeline's Bullet node serves as the moving
                // marker that every camera step follows.
                Transform targetTransform = TimelineManager.Instance.transform.Find("Bullet/bullet_03");
                GameManager.Instance.playerController.zoom = 10;
                // Zoom and near clip plane are set for the close-up camera flight.
                GameManager.Instance.playerController.currentCamera.nearClipPlane = 0.001f;

                targetTransform.position = trans.position;
                targetTransform.rotation = trans.rotation;
                Vector3 fromPosition = trans.position;
                // The end point sits 0.1 units past the hit point along the firing direction.
                Vector3 toPosition = shotInfo.raycastHit.point + trans.rotation * new Vector3(0, 0, 0.1f);

                // Every timeline component is rebound to this shot before Play: bullet movers,
                // camera followers, look-at, FOV and the effect position.
                MoveToTimeline[] filter = TimelineManager.Instance.transform.Find("Bullet").GetComponents<MoveToTimeline>();
                foreach (var item in filter) {
                    item.targetTransform = targetTransform;
                    item.fromPosition = fromPosition;
                    item.toPosition = toPosition;
                }

                MoveToLocalTimeline[] filter2 = TimelineManager.Instance.transform.Find("Camera").GetComponentsInChildren<MoveToLocalTimeline>();
                foreach (var item in filter2) {
                    item.baseTransform = targetTransform;
                    item.targetTransform = GameManager.Instance.playerController.currentCamera.transform;
                }

                LookAtTimeline[] filter3 = TimelineManager.Instance.transform.Find("Camera").GetComponentsInChildren<LookAtTimeline>();
                foreach (var item in filter3) {
                    item.targetPosition = shotInfo.raycastHit.point;
                    item.targetTransform = GameManager.Instance.playerController.currentCamera.transform;
                }

                FovTimeline[] filter4 = TimelineManager.Instance.transform.Find("Camera").GetComponentsInChildren<FovTimeline>();
                foreach (var item in filter4) {
                    item.targetCamera = GameManager.Instance.playerController.currentCamera;
                }

                TimelineManager.Instance.GetComponentInChildren<EffectTimeline>().position = shotInfo.raycastHit.point;
                // The hit is applied only when the timeline reaches its callback.
                TimelineManager.Instance.GetComponentInChildren<CallbackTimeline>().callback = () => {
                    Hit(shotInfo);
                };
                TimelineManager.Instance.Play(TimelineManager.Instance.GetComponentsInChildren<AbsTimeline>());
            } else {
                Hit(shotInfo);
            }
        } catch (Exception e) {
            Logger.E(e);
        }
    }

    /// <summary>
    /// Applies damage. A head-bone target whose IsLastShot answer for the scaled damage is true
    /// takes damage times GetHeadShotScale (e.g. 100 × 2.5 = 250), plus the head-shot sound, event
    /// and counters. Any other shot, including a non-lethal head shot, takes base damage. OnHit
    /// then receives the hit point and normal.
    /// </summary>
    public void Hit(ShotInfo shotInfo) {
        try {
            if (!isExplode && Time.realtimeSinceStartup - lastSoundTime > 0.1f) {
                lastSoundTime = Time.realtimeSinceStartup;
            }

            int damage = weaponInfo.GetDamageCurrent();
            if (sHeadName.Contains(shotInfo.target.name) && shotInfo.target.Handle<SWValue<bool>>(this, MessageType.IsLastShot, (int)(damage * GetHeadShotScale())).value) {
                shotInfo.target.Handle(this, MessageType.OnDamage, (int)(damage * GetHeadShotScale()));
                if (!isExplode) {
                    SoundManager.Instance.PlayEffect("headshot");
                }
                Singleton<DoodleLegion>.Instance.EventPost(new HeadShotEvent());
                Singleton<GameContext>.Instance.og_headshot_count++;
                Singleton<GameContext>.Instance.st_headshot_total++;
            } else {
                shotInfo.target.Handle(this, MessageType.OnDamage, damage);
            }
            shotInfo.target.Handle(this, MessageType.OnHit, shotInfo.raycastHit.point, shotInfo.raycastHit.normal);

            // Every AbsItem with a collider within 20 units of the hit point, the target included,
            // gets OnNotify; a failure on one item does not stop the loop.
            Collider[] colliders = Physics.OverlapSphere(shotInfo.raycastHit.point, 20f);
            for (int i = 0; i < colliders.Length; i++) {
                try {
                    AbsItem item = colliders[i].gameObject.GetComponent<AbsItem>();
                    if (item != null) {
                        item.Handle(this, MessageType.OnNotify);
                    }
                } catch (Exception) {
                }
            }

            if (isExplode) {
                SoundManager.Instance.PlayEffect("explode");
                // Cleared before the blast damage, so the explosion applies to this hit only.
                isExplode = false;
                colliders = Physics.OverlapSphere(shotInfo.raycastHit.point, 5f);
                EffectManager.Instance.Play("FX_Explosion_01", shotInfo.raycastHit.point, Vector3.zero, null, 1f);
                for (int i = 0; i < colliders.Length; i++) {
                    try {
                        AbsItem item = colliders[i].gameObject.GetComponent<AbsItem>();
                        if (item != null) {
                            // Items this damage would kill get OnExplode before the damage itself;
                            // each item in the 5-unit sphere takes unscaled damage, OnHit and a
                            // force from the hit point.
                            if (item.Handle<SWValue<bool>>(this, MessageType.IsLastShot, weaponInfo.GetDamageCurrent()).value) {
                                item.Handle(this, MessageType.OnExplode);
                            }
                            item.Handle(this, MessageType.OnDamage, weaponInfo.GetDamageCurrent());
                            item.Handle(this, MessageType.OnHit, shotInfo.raycastHit.point, shotInfo.raycastHit.normal);
                            item.Handle(this, MessageType.OnExplodeForce, shotInfo.raycastHit.point);
                        }
                    } catch (Exception) {
                    }
                }
                // Resets the skill button sprite on the playing panel once the explosive shot is
                // used.
                NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UISprite>("play_01_panelskill01/play_01_skill02P/play_01_skilbtn01").spriteName = "bn_skill_01";
                NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UIImageButton>("play_01_panelskill01/play_01_skill02P/play_01_skilbtn01").normalSprite = "bn_skill_01";
            }
        } catch (Exception) {
        }
    }

    /// <summary>
    /// Rebuilds the gun's look and state. partName names the one slot (muzzle, body, scope or
    /// magazine) whose new part slides in with an animation. Renderers are recollected from scratch
    /// before the parts load, and LoadPart adds each part's renderers when its callback runs.
    /// </summary>
    public virtual void Init(string partName = "") {
        DestroyChild(muzzleTrans);
        DestroyChild(bodyTrans);
        DestroyChild(scopeTrans);
        DestroyChild(magazineTrans);

        mainRenderer = GetComponentInChildren<Renderer>();
        weaponRenderers.Clear();
        Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderers.Length; i++) {
            Renderer r = renderers[i];
            // Reassigns each shader by its own name, so the shader choice is unchanged. Reading
            // r.material gives the renderer its own material instance.
            r.sharedMaterial.shader = Shader.Find(r.material.shader.name);
        }
        weaponRenderers.AddRange(renderers);
        LoadPart(muzzleTrans, weaponInfo.GetMuzzleUpgrade(), "muzzle" == partName);
        LoadPart(bodyTrans, weaponInfo.GetBodyUpgrade(), "body" == partName);
        LoadPart(scopeTrans, weaponInfo.GetScopeUpgrade(), "scope" == partName);
        LoadPart(magazineTrans, weaponInfo.GetMagazineUpgrade(), "magazine" == partName);

        aimCurve.xScale = GetSta();
        aimCurve.yScale = GetSta();

        ResetPaint();

        Reset();
    }

    /// <summary>
    /// Only a mount holding exactly one child is cleared; a mount with zero or several children is
    /// left as it is.
    /// </summary>
    public void DestroyChild(Transform trans) {
        if (trans != null && trans.childCount == 1) {
            GameObject.Destroy(trans.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// Does nothing unless the mount, the upgrade and its accessory name are all present. The
    /// loaded part is parented to the mount, added to weaponRenderers and put on the Player1 layer.
    /// When loading gives null, a default prefab is picked by "clip", "muzzle" or "scope" in the
    /// accessory name.
    /// </summary>
    public virtual void LoadPart(Transform trans, WeaponUpgrade weaponUpgrade, bool withAnim = false) {
        if (trans != null && weaponUpgrade != null && !string.IsNullOrEmpty(weaponUpgrade.accessory)) {
            DestroyChild(trans);
            weaponInfo.LoadWeaponPart(weaponUpgrade.accessory, (go) => {
                if (go == null) {
                    if (weaponUpgrade.accessory.Contains("clip")) {
                        go = ResourcesProvider.Instantiate<GameObject>("weapon/sniper_clip_01");
                    } else if (weaponUpgrade.accessory.Contains("muzzle")) {
                        go = ResourcesProvider.Instantiate<GameObject>("weapon/sniper_muzzle_01");
                    } else if (weaponUpgrade.accessory.Contains("scope")) {
                        go = ResourcesProvider.Instantiate<GameObject>("weapon/sniper_scope_01");
                    }
                }
                if (trans != null && go != null) {
                    go.transform.parent = trans;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localEulerAngles = Vector3.zero;
                    Renderer[] renderers = go.GetComponentsInChildren<Renderer>();
                    for (int i = 0; i < renderers.Length; i++) {
                        Renderer r = renderers[i];
                        r.sharedMaterial.shader = Shader.Find(r.material.shader.name);
                    }
                    weaponRenderers.AddRange(renderers);

                    if (withAnim) {
                        // The part tweens over 0.3 from a 0.3 offset to its mount: muzzle from
                        // ahead, body and scope from above, magazine from below.
                        TweenPosition tween = go.AddComponent<TweenPosition>();
                        tween.duration = 0.3f;

                        switch (weaponUpgrade.type) {
                            case "muzzle":
                                tween.from = new Vector3(0, 0, 0.3f);
                                break;
                            case "body":
                                tween.from = new Vector3(0, 0.3f, 0);
                                break;
                            case "scope":
                                tween.from = new Vector3(0, 0.3f, 0);
                                break;
                            case "magazine":
                                tween.from = new Vector3(0, -0.3f, 0);
                                break;
                        }
                        tween.to = Vector3.zero;

                        tween.ResetToBeginning();
                        tween.enabled = true;
                    }

                    UnityHelper.SetLayer(go.transform, LayerMask.NameToLayer("Player1"));
                } else {
                    GameObject.Destroy(go);
                }
            });
        }
    }

    /// <summary>
    /// Uses the paint stored for this weapon's ID only when IsAavailable reports true; otherwise it
    /// restores unpainted materials.
    /// </summary>
    public void ResetPaint() {
        PaintInfo paintInfo = GameData.Instance.GetPaintInfoByWeapon(weaponInfo.ID);
        if (paintInfo != null && paintInfo.IsAavailable()) {
            ResetPaintInfo(paintInfo);
        } else {
            ResetPaintInfo(null);
        }
    }

    /// <summary>
    /// Applies the given paint id without the availability check that ResetPaint makes.
    /// </summary>
    public void ResetPaintTemp(string paintId) {
        PaintInfo paintInfo = GameData.Instance.GetPaintInfo(paintId);
        ResetPaintInfo(paintInfo);
    }

    /// <summary>
    /// Runs 0.3 later through Handler, then rebuilds weaponRenderers from every child renderer
    /// present at that time.
    /// </summary>
    public void ResetPaintInfo(PaintInfo paintInfo) {
        Handler.Instance.HandleDelay(() => {
            if (paintInfo != null) {
                WeaponUpgrade muzzleUpgrade = weaponInfo.GetMuzzleUpgrade();
                WeaponUpgrade bodyUpgrade = weaponInfo.GetBodyUpgrade();
                WeaponUpgrade scopeUpgrade = weaponInfo.GetScopeUpgrade();
                WeaponUpgrade magazineUpgrade = weaponInfo.GetMagazineUpgrade();

                weaponRenderers.Clear();
                Renderer[] renderers = GetComponentsInChildren<Renderer>();
                for (int i = 0; i < renderers.Length; i++) {
                    Renderer r = renderers[i];
                    // A renderer takes paint when its name is part of the gun object's name, or
                    // when any equipped accessory appears in the paint's accessory text. The
                    // accessory terms do not depend on the renderer, so one listed accessory
                    // paints every renderer.
                    bool isUsePaint = gameObject.name.Contains(r.name)
                        || !string.IsNullOrEmpty(muzzleUpgrade.accessory) && paintInfo.accessory.Contains(muzzleUpgrade.accessory)
                        || !string.IsNullOrEmpty(bodyUpgrade.accessory) && paintInfo.accessory.Contains(bodyUpgrade.accessory)
                        || !string.IsNullOrEmpty(scopeUpgrade.accessory) && paintInfo.accessory.Contains(scopeUpgrade.accessory)
                        || !string.IsNullOrEmpty(magazineUpgrade.accessory) && paintInfo.accessory.Contains(magazineUpgrade.accessory);

                    // Materials whose name contains _cm_ never get the decal.
                    bool isUseMask = paintInfo != null && isUsePaint && !r.material.name.Contains("_cm_");

                    if(isUseMask) {
                        // Switches to the shader named with a Decal suffix unless the shader is
                        // already a Decal one; a res_id without a dot is loaded from the decal
                        // folder.
                        string shaderName = r.material.shader.name.Contains("Decal") ? r.material.shader.name : r.material.shader.name + "Decal";
                        r.material.shader = Shader.Find(shaderName);
                        LoadTexture(r.material, "_DecalTex", paintInfo.res_id.Contains(".") ? paintInfo.res_id : "decal/" + paintInfo.res_id);
                    }

                    // The main renderer also gets base and mask textures from
                    // weaponInfo.partAsNames; without a mask entry, the mask comes from the mask
                    // folder by model_id.
                    if (isUseMask && r == mainRenderer) {
                        bool existMask = false;
                        for (int j = 0; j < weaponInfo.partAsNames.Length; j++) {
                            string partAsName = weaponInfo.partAsNames[j];
                            if (partAsName.Contains("base_texture")) {
                                LoadTexture(r.material, "_MainTex", partAsName + "." + weaponInfo.model_id + "_base");
                            } else if (partAsName.Contains("mask")) {
                                LoadTexture(r.material, "_MaskTex", partAsName + "." + weaponInfo.model_id + "_mask");
                                existMask = true;
                            }
                        }
                        if (!existMask) {
                            LoadTexture(r.material, "_MaskTex", "mask/" + weaponInfo.model_id + "_mask");
                        }
                    }
                    // Every renderer's shader is re-found by name, whether it was painted or not.
                    r.material.shader = Shader.Find(r.material.shader.name);
                }
                weaponRenderers.AddRange(renderers);
            } else {
                weaponRenderers.Clear();
                Renderer[] renderers = GetComponentsInChildren<Renderer>();
                for (int i = 0; i < renderers.Length; i++) {
                    Renderer r = renderers[i];
                    r.material.shader = Shader.Find(r.material.shader.name);
                }
                weaponRenderers.AddRange(renderers);
            }
        }, 0.3f, true);
    }

    // 载入贴图
    public void LoadTexture(Material mat, string propName, string id) {
        if (id.Contains(".")) {
            Debug.Log(id);
            ResourcesProvider.LoadAsync<Texture2D>("r://" + id, (texture2d) => {
                if (texture2d != null) {
                    mat.SetTexture(propName, texture2d);
                }
            });
        } else {
            Texture2D texture2d = Resources.Load(id) as Texture2D;
            if (texture2d != null) {
                mat.SetTexture(propName, texture2d);
            }
        }
    }

    /// <summary>
    /// Refills current_cart to weaponInfo's current capacity; with no weaponInfo, the count is left
    /// as it is.
    /// </summary>
    public virtual void Reset() {
        if (weaponInfo != null) {
            current_cart = weaponInfo.GetCartCurrent();
        }
    }

    public virtual bool IsAvailable() {
        return current_cart > 0;
    }

    /// <summary>
    /// True at or above capacity, so a count raised past capacity also counts as full.
    /// </summary>
    public virtual bool IsFull() {
        return current_cart >= weaponInfo.GetCartCurrent();
    }

    /// <summary>
    /// Defaults to false, so SlowMotion without a bullet falls through to an immediate Hit unless a
    /// subclass overrides this.
    /// </summary>
    public virtual bool IsBulletTime() {
        return false;
    }
}

/// <summary>
/// Result of aiming a shot: the item struck and the raycast hit whose point and normal Hit uses.
/// </summary>
public class ShotInfo {
    public AbsItem target;
    public RaycastHit raycastHit;
}
