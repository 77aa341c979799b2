/*
 * Shows one weapon in a detail panel as a 3D preview and fills its stat labels and progress bars.
 * The preview is either the gun alone in front of a camera chosen for its type, or the gun held by
 * a character scene that is downloaded as an asset bundle. The weapon, camera, scene and light
 * objects are static fields, so they persist across panel instances. Init starts or reuses the
 * scene download and registers UpdateDownloader to run each frame. Reset shows a weapon: it builds
 * the camera, loads the gun for OnGunLoaded to place, and refreshes the labels.
 */
using System;
using jalriNor;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.Routers.Common;
using jalriNor.Legion.UI;
using jalriNor.Net;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;
using UnityEngine;

public class WeaponDetailHolder : NGUICompHolder
{
    /// <summary>
    /// Candidate asset bundle ids for the character scene; one is picked at random by index.
    /// </summary>
    public static string[] sDSceneManIds = new string[] { "Scene_main3D_asl", "Scene_main3D_01_asl", "Scene_main3D_01_asl" };
    /// <summary>
    /// Picked once when the class is first used; each constructor picks again.
    /// </summary>
    public static string sDSceneManId = sDSceneManIds[UnityEngine.Random.Range(0, sDSceneManIds.Length)];
    /// <summary>
    /// Static state shared by every panel instance; Reset, OnGunLoaded and Destroy replace or
    /// remove these objects.
    /// </summary>
    public static WeaponInfo sWeaponInfo;
    public static GameObject sWeaponGo;
    public static GameObject sWeaponCameraGo;
    public static GameObject sSceneManGo;
    public static GameObject sSceneWeaponGo;
    public static GameObject sWeaponLightGo;

    /// <summary>
    /// Chooses the layout: MainState gets the arrow buttons and current-only stats,
    /// WeaponSelectState gets re-reset on download completion, and other states get current/max
    /// stats.
    /// </summary>
    private Type stateType;

    /// <summary>
    /// Set only when this instance's Init starts a download; UpdateDownloader polls it and clears
    /// it to null after loading the scene.
    /// </summary>
    private IDownloader sceneManDownloader;

    /// <summary>
    /// NGUI colour markup with arguments in the order current, max, next; for example current 40,
    /// max 100, next 5 gives "40+[00ff00]5[-]/[aaaaaa]100[-]", with the increase in green and the
    /// max in grey.
    /// </summary>
    private static String sFormat1 = "{0}+[00ff00]{2}[-]/[aaaaaa]{1}[-]";
    private static string sFormat2 = "{0}/[aaaaaa]{1}[-]";

    public WeaponDetailHolder(string prefabName)
        : base(prefabName)
    {
        // Random.Range with int arguments excludes the upper bound, so the index is 0, 1 or 2,
        // which fits the three entries.
        sDSceneManId = sDSceneManIds[UnityEngine.Random.Range(0, 3)];     
    }

    public WeaponDetailHolder(Type stateType, string prefabName, Vector2 relativeOffset, Vector2 relativeSize)
        : base(prefabName, relativeOffset, relativeSize)
    {
        sDSceneManId = sDSceneManIds[UnityEngine.Random.Range(0, 3)];
        this.stateType = stateType;

        // Only the main screen shows the left and right arrows and enables their colliders, so
        // OnClick can receive "main_leftbg" and "main_rightbg" there; elsewhere they are hidden
        // and cannot be clicked.
        if (stateType == typeof(MainState))
        {
            GetComponent<UISprite>("main_left_inv/main_left").enabled = true;
            GetComponent<UISprite>("main_right").enabled = true;

            GetComponent<BoxCollider>("main_left_inv/main_leftbg").enabled = true;
            GetComponent<BoxCollider>("main_rightbg").enabled = true;
        }
        else
        {
            GetComponent<UISprite>("main_left_inv/main_left").enabled = false;
            GetComponent<UISprite>("main_right").enabled = false;

            GetComponent<BoxCollider>("main_left_inv/main_leftbg").enabled = false;
            GetComponent<BoxCollider>("main_rightbg").enabled = false;
        }
    }

    /// <summary>
    /// Starts the character scene work only on high-level systems; without it sSceneManGo stays
    /// null and Reset always falls back to the gun-only view.
    /// </summary>
    public override void Init()
    {
        base.Init();
        if (SysInfoManager.IsSysLevelHigh)
        {
            // Loads at once only if no scene exists yet, the bundle is already on disk and the
            // MainPlay tutorial step is done.
            if (!sSceneManGo && AssetBundleLoader.Instance.Downloaded(sDSceneManId) && SniperTutorialManager.Instance.GetOrNew<MainPlay>().IsDone)
            {
                LoadSceneMan();
            }
            else if (!sSceneManGo && Singleton<DownloadManager>.Instance.GetDownloader(sDSceneManId) == null)
            {
                AssetBundleData sceneManData = AssetBundleLoader.Instance.GetAssetBundleData(sDSceneManId);

                Singleton<FlurryLogger>.Instance.Download_Start(sDSceneManId);
                // The file is saved under DownloadManager.DIR as the id plus ".assetbundle" and
                // checked against the md5 stored in the bundle data.
                Singleton<DownloadManager>.Instance.Download(sDSceneManId, "http://assets.example/v3/ResourcesBundles/" + sDSceneManId + ".assetbundle", DownloadManager.DIR + sDSceneManId + ".assetbundle", sceneManData.md5, false);
                sceneManDownloader = Singleton<DownloadManager>.Instance.GetDownloader(sDSceneManId);
            }
        }

        // The backdrop and the light are created once and reused, because Destroy does not remove
        // them.
        if (!sSceneWeaponGo)
        {
            sSceneWeaponGo = ResourcesProvider.Instantiate<GameObject>("weapon_camera/Scene_WeaponShow");
        }
        if (!sWeaponLightGo)
        {
            sWeaponLightGo = ResourcesProvider.Instantiate<GameObject>("weapon_camera/Directional light_Weapon_SHOW");
            // Parented to the gun camera so the light follows it; position is set in world space
            // to the origin and rotation is reset to zero.
            sWeaponLightGo.transform.parent = SingletonScript<GunCamera>.Instance.transform;
            sWeaponLightGo.transform.position = Vector3.zero;
            sWeaponLightGo.transform.localEulerAngles = Vector3.zero;
        }

        // Must be paired with the removal in Destroy, or the handler would keep calling this
        // method after the panel is gone.
        SingletonScript<Handler>.Instance.AddUpdateAction(UpdateDownloader);
    }

    /// <summary>
    /// Runs every frame through the handler and does nothing while the panel's GameObject is
    /// inactive.
    /// </summary>
    private void UpdateDownloader()
    {
        if (go.active == true)
        {
            // Clearing the downloader before loading ensures the scene is loaded only once per
            // download. The constructor picks a new id after its base constructor has run Init,
            // so the id of the downloaded scene is taken back first.
            if (sceneManDownloader != null && sceneManDownloader.CurrentState == State.Completed)
            {
                sDSceneManId = sceneManDownloader.Id;
                sceneManDownloader = null;
                LoadSceneMan();

                Singleton<FlurryLogger>.Instance.Download_Complete(sDSceneManId);
            }
        }

        // On the weapon select screen, the select state is reset with the current weapon on each
        // frame in which all of that weapon's downloads are complete.
        if (go.active == true && stateType == typeof(WeaponSelectState))
        {
            if (sWeaponInfo != null && sWeaponInfo.IsAllDownloaderCompleted())
            {
                SingletonScript<NGUIManager>.Instance.GetState<WeaponSelectState>().Reset(sWeaponInfo);
            }
        }
    }

    /// <summary>
    /// Loads the scene prefab asynchronously from its bundle; any exception thrown while starting
    /// is swallowed, leaving sSceneManGo null so later Resets use the gun-only view.
    /// </summary>
    private void LoadSceneMan()
    {
        try
        {
            AssetBundleData sceneManData = AssetBundleLoader.Instance.GetAssetBundleData(sDSceneManId);
            ResourcesProvider.InstantiateAsync<GameObject>("r://" + sceneManData.assetBundleName.Replace(".assetbundle", string.Empty) + "." + sDSceneManId, delegate(GameObject go)
            {
                OnLoadedSceneMan(go);
                //修改蒙应商一个灯光泄露的问题
                go.transform.Find("Rotate_Center_Point/Directional light").GetComponent<Light>().cullingMask &= ~(1 << (LayerMask.NameToLayer("Item1") & 31));
            });
        }
        catch (Exception)
        {            
        }
    }

    /// <summary>
    /// Stores the loaded scene and connects it to the gun camera; failures are swallowed after
    /// sSceneManGo has already been set.
    /// </summary>
    private void OnLoadedSceneMan(GameObject go)
    {
        try
        {
            sSceneManGo = go;

            // With a panoramic component, the scene follows the render camera and horizontal
            // orbiting is disabled (xRange zero); without one, orbiting is limited to -30 to 30.
            PanoramicGo pg = go.GetComponentInChildren<PanoramicGo>();
            if (pg != null)
            {
                pg.followCamera = SingletonScript<GunCamera>.Instance.renderCamera;
                pg.Init();
                SingletonScript<GunCamera>.Instance.xRange = Vector2.zero;
            }
            else
            {
                SingletonScript<GunCamera>.Instance.xRange = new Vector2(-30, 30);
            }

            // Reading renderer.material gives each renderer its own material instance; the shader
            // is then found again by name and reassigned.
            foreach (Renderer renderer in sSceneManGo.GetComponentsInChildren<Renderer>())
            {
                renderer.material.shader = Shader.Find(renderer.material.shader.name);
            }
            // The scene stays hidden until OnGunLoaded runs with onlyGun false.
            sSceneManGo.SetActiveRecursively(false);

            // If the main screen is showing, it is reset so it can use the scene that just became
            // available.
            IUIState state = Singleton<DoodleLegion>.Instance.UICurrent();
            if (state is MainState)
            {
                ((MainState)state).Reset();
            }
        }
        catch (Exception)
        {            
        }
    }

    /// <summary>
    /// The arrows cycle through the three equipped weapon slots: left goes 1→3→2→1 and right goes
    /// 1→2→3→1. Other type values do nothing, and sWeaponInfo must already be set by an earlier
    /// Reset.
    /// </summary>
    public override void OnClick(GameObject go)
    {
        switch (go.name)
        {
            case "main_leftbg":
                switch (sWeaponInfo.type)
                {
                    case 1:
                        // Arrow clicks always request the scene view (onlyGun false) with rotation
                        // and download; Reset downgrades this to gun-only if no scene exists.
                        Reset(GameData.Instance.GetEquipedWeaponInfo(3), string.Empty, true, false, true);
                        break;
                    case 2:
                        Reset(GameData.Instance.GetEquipedWeaponInfo(1), string.Empty, true, false, true);
                        break;
                    case 3:
                        Reset(GameData.Instance.GetEquipedWeaponInfo(2), string.Empty, true, false, true);
                        break;
                }
                break;
            case "main_rightbg":
                switch (sWeaponInfo.type)
                {
                    case 1:
                        Reset(GameData.Instance.GetEquipedWeaponInfo(2), string.Empty, true, false, true);
                        break;
                    case 2:
                        Reset(GameData.Instance.GetEquipedWeaponInfo(3), string.Empty, true, false, true);
                        break;
                    case 3:
                        Reset(GameData.Instance.GetEquipedWeaponInfo(1), string.Empty, true, false, true);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Replaces the shown weapon; rotate passes the orbit target to the gun camera, onlyGun chooses
    /// the gun-only or scene view, and download starts the weapon's own downloads.
    /// </summary>
    public void Reset(WeaponInfo wi, string partName, bool rotate, bool onlyGun = true, bool download = true)
    {
        if (sWeaponGo != null)
        {
            // The previous gun is removed at once so it does not stay visible while the new one
            // loads.
            GameObject.Destroy(sWeaponGo);
        }

        sWeaponInfo = wi;

        // WeaponInfoCalc's result replaces the passed info; LoadCamera and the labels read the
        // calculated info, so this must come before them.
        sWeaponInfo = GameData.Instance.WeaponInfoCalc(sWeaponInfo);

        if (sSceneManGo == null)
        {
            // The scene view needs sSceneManGo to attach the gun to, so without a scene it is
            // forced to gun-only.
            onlyGun = true;
        }
        // The camera is built before the gun loads; in scene mode, OnGunLoaded later moves the
        // orbit target from this camera to the scene's own camera.
        LoadCamera(rotate, onlyGun);
        
        if (download)
        {
            sWeaponInfo.Download();
        }
        // The callback may run later, so partName, rotate and onlyGun are captured; the gun's
        // layer is set to "Player1" after it has been placed.
        sWeaponInfo.LoadWeapon(delegate(AbsGun gun)
        {
            OnGunLoaded(gun, partName, rotate, onlyGun);
            UnityHelper.SetLayer(gun.transform, LayerMask.NameToLayer("Player1"));
        });

        // Labels are filled at once from the info and do not wait for the gun model.
        UpdateWeaponInfo(partName);
    }

    private void LoadCamera(bool rotate, bool onlyGun = true)
    {
        if (sWeaponCameraGo != null)
        {
            GameObject.Destroy(sWeaponCameraGo);
        }

        // The separate weapon light is on only in the gun-only view; the scene provides its own
        // light.
        if (sWeaponLightGo != null && onlyGun != false)
        {
            sWeaponLightGo.SetActiveRecursively(true);
        }
        else if (sWeaponLightGo)
        {
            sWeaponLightGo.SetActiveRecursively(false);
        }

        // The weapon's own camera id is used only once the weapon is downloaded; otherwise a
        // default is chosen by type, for example type 2 gives
        // "weapon_camera/Camera_assault_01_all".
        string cameraName = !sWeaponInfo.IsDownloaded() ? string.Empty : sWeaponInfo.camera_id;
        if (string.IsNullOrEmpty(cameraName))
        {
            switch (sWeaponInfo.type)
            {
                case 1:
                    cameraName = "Camera_sniper_01_all";
                    break;
                case 2:
                    cameraName = "Camera_assault_01_all";
                    break;
                case 3:
                    cameraName = "Camera_pistol_01_all";
                    break;
            }
        }
        sWeaponCameraGo = ResourcesProvider.Instantiate<GameObject>("weapon_camera/" + cameraName);
        sWeaponCameraGo.transform.localPosition = Vector3.zero;
        sWeaponCameraGo.transform.localEulerAngles = Vector3.zero;
        sWeaponCameraGo.gameObject.SetActiveRecursively(true);

        Camera cameraRotate = sWeaponCameraGo.transform.Find("Rotate_Camera").GetComponentInChildren<Camera>();
        // This camera never renders; its transform serves only as the orbit target for the gun
        // camera.
        cameraRotate.enabled = false;
        if (rotate)
        {
            SingletonScript<GunCamera>.Instance.target = cameraRotate.transform;
            SingletonScript<GunCamera>.Instance.rotate = true;
        }

        // The rig is activated above for setup and then left active only in the gun-only view.
        if (onlyGun)
        {
            sWeaponCameraGo.SetActiveRecursively(true);
        }
        else
        {
            sWeaponCameraGo.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Places the loaded gun for the current weapon; it is called from Reset's load callback with
    /// the same flags.
    /// </summary>
    public void OnGunLoaded(AbsGun gun, string partName, bool rotate, bool onlyGun = true)
    {
        gun.weaponInfo = sWeaponInfo;
        gun.Init(partName);

        // Pending loads can overlap, so when two finish one after the other, the later gun
        // replaces and destroys the earlier one.
        if (sWeaponGo != null)
        {
            GameObject.Destroy(sWeaponGo);
        }
        sWeaponGo = gun.gameObject;

        if (onlyGun)
        {
            // Gun-only view: a field of view of 25.3, scene hidden, backdrop shown, and the gun at
            // the local origin.
            SingletonScript<GunCamera>.Instance.renderCamera.fov = 25.3f;
            if (sSceneManGo != null)
            {
                sSceneManGo.SetActiveRecursively(false);
            }
            if (sSceneWeaponGo != null)
            {
                sSceneWeaponGo.SetActiveRecursively(true);
            }

            sWeaponGo.transform.localPosition = Vector3.zero;
            sWeaponGo.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            // Scene view: a field of view of 20 and the backdrop hidden. It relies on sSceneManGo
            // being non-null, which Reset checked when it chose onlyGun.
            SingletonScript<GunCamera>.Instance.renderCamera.fov = 20f;
            sSceneManGo.SetActiveRecursively(true);
            if (sSceneWeaponGo != null)
            {
                sSceneWeaponGo.SetActiveRecursively(false);
            }

            // Attaches the gun to the character's right-hand bone, so it moves with the scene's
            // animation; the zeroed local transform puts the gun's origin exactly at the bone.
            sWeaponGo.transform.parent = sSceneManGo.transform.FindChild("hero_01/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Dummy002 R");
            sWeaponGo.transform.localPosition = Vector3.zero;
            sWeaponGo.transform.localEulerAngles = Vector3.zero;
            if (rotate)
            {
                // Orbiting is re-targeted to the scene's camera and replaces the rig target set in
                // LoadCamera.
                SingletonScript<GunCamera>.Instance.target = sSceneManGo.transform.FindChild("Rotate_Center_Point/Main Camera");
                SingletonScript<GunCamera>.Instance.rotate = true;
            }
        }

        // The panoramic component is used only while the scene is active, which means the scene
        // view; in the gun-only view the scene was just hidden, so pg is null and the range is -30
        // to 30.
        PanoramicGo pg = sSceneManGo != null && sSceneManGo.active ? sSceneManGo.GetComponentInChildren<PanoramicGo>() : null;
        if (pg != null)
        {
            pg.followCamera = SingletonScript<GunCamera>.Instance.renderCamera;
            pg.Init();
            SingletonScript<GunCamera>.Instance.xRange = Vector2.zero;
        }
        else
        {
            SingletonScript<GunCamera>.Instance.xRange = new Vector2(-30, 30);
        }
    }

    /// <summary>
    /// Fills the name, rating and six stat rows. In each row, main_progress1 is the upper bar and
    /// main_progress2 shows current progress; the layout depends on stateType and partName.
    /// </summary>
    public void UpdateWeaponInfo(string partName)
    {
        GetComponent<UILabel>("main_name").text = sWeaponInfo.name.ToUpper();
        PaintInfo paintInfo;

        if (stateType == typeof(MainState))
        {
            // Main screen: current values only. Each bar is the weapon's max divided by the global
            // max; for example, damageMax 60 against damage_max 120 gives 0.5.
            GetComponent<UILabel>("main_rating").text = string.Format("[ff0000]等级:{0}[-]", sWeaponInfo.GetRatingCurrent()).ToUpper();

            string sFormat = "{0}";
            GetComponent<UILabel>("main_detail1/main_title1").text = string.Format(sFormat, sWeaponInfo.GetDamageCurrent());
            GetComponent<UILabel>("main_detail2/main_title1").text = string.Format(sFormat, sWeaponInfo.GetReloadCurrent());
            GetComponent<UILabel>("main_detail3/main_title1").text = string.Format(sFormat, sWeaponInfo.GetZoomCurrent());
            GetComponent<UILabel>("main_detail4/main_title1").text = string.Format(sFormat, sWeaponInfo.GetStabilityCurrent(), Singleton<GameContext>.Instance.stability_max);
            GetComponent<UILabel>("main_detail5/main_title1").text = string.Format(sFormat, sWeaponInfo.GetCartCurrent());
            GetComponent<UILabel>("main_detail6/main_title1").text = string.Format(sFormat, sWeaponInfo.GetRatingCurrent());

            GetComponent<UISprite>("main_detail1/main_progress1").fillAmount = 1.0f * sWeaponInfo.damageMax / Singleton<GameContext>.Instance.damage_max;
            GetComponent<UISprite>("main_detail2/main_progress1").fillAmount = 1.0f * sWeaponInfo.reloadMax / Singleton<GameContext>.Instance.reload_max;
            GetComponent<UISprite>("main_detail3/main_progress1").fillAmount = 1.0f * sWeaponInfo.zoomMax / Singleton<GameContext>.Instance.zoom_max;
            GetComponent<UISprite>("main_detail4/main_progress1").fillAmount = 1.0f * sWeaponInfo.stabilityMax / Singleton<GameContext>.Instance.stability_max;
            GetComponent<UISprite>("main_detail5/main_progress1").fillAmount = 1.0f * sWeaponInfo.cartMax / Singleton<GameContext>.Instance.cart_max;
            // Rating has no global max field here and is scaled against a fixed 1000.
            GetComponent<UISprite>("main_detail6/main_progress1").fillAmount = 1.0f * sWeaponInfo.ratingMax / 1000;

            GetComponent<UISprite>("main_detail1/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail2/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail3/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail4/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail5/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail6/main_progress1").spriteName = "progress3";
        }
        else if (string.IsNullOrEmpty(partName))
        {
            // No part selected: each row shows current/max with the same bar scaling as the main
            // screen.
            GetComponent<UILabel>("main_rating").text = string.Format("[ff0000]等级:{0}[-]", sWeaponInfo.GetRatingCurrent()).ToUpper();

            string sFormat = "{0}/[aaaaaa]{1}[-]";
            GetComponent<UILabel>("main_detail1/main_title1").text = string.Format(sFormat, sWeaponInfo.GetDamageCurrent(), sWeaponInfo.damageMax);
            GetComponent<UILabel>("main_detail2/main_title1").text = string.Format(sFormat, sWeaponInfo.GetReloadCurrent(), sWeaponInfo.reloadMax);
            GetComponent<UILabel>("main_detail3/main_title1").text = string.Format(sFormat, sWeaponInfo.GetZoomCurrent(), sWeaponInfo.zoomMax);
            GetComponent<UILabel>("main_detail4/main_title1").text = string.Format(sFormat, sWeaponInfo.GetStabilityCurrent(), sWeaponInfo.stabilityMax);
            GetComponent<UILabel>("main_detail5/main_title1").text = string.Format(sFormat, sWeaponInfo.GetCartCurrent(), sWeaponInfo.cartMax);
            GetComponent<UILabel>("main_detail6/main_title1").text = string.Format(sFormat, sWeaponInfo.GetRatingCurrent(), 1000);

            GetComponent<UISprite>("main_detail1/main_progress1").fillAmount = 1.0f * sWeaponInfo.damageMax / Singleton<GameContext>.Instance.damage_max;
            GetComponent<UISprite>("main_detail2/main_progress1").fillAmount = 1.0f * sWeaponInfo.reloadMax / Singleton<GameContext>.Instance.reload_max;
            GetComponent<UISprite>("main_detail3/main_progress1").fillAmount = 1.0f * sWeaponInfo.zoomMax / Singleton<GameContext>.Instance.zoom_max;
            GetComponent<UISprite>("main_detail4/main_progress1").fillAmount = 1.0f * sWeaponInfo.stabilityMax / Singleton<GameContext>.Instance.stability_max;
            GetComponent<UISprite>("main_detail5/main_progress1").fillAmount = 1.0f * sWeaponInfo.cartMax / Singleton<GameContext>.Instance.cart_max;
            GetComponent<UISprite>("main_detail6/main_progress1").fillAmount = 1.0f * sWeaponInfo.ratingMax / 1000;

            GetComponent<UISprite>("main_detail1/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail2/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail3/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail4/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail5/main_progress1").spriteName = "progress3";
            GetComponent<UISprite>("main_detail6/main_progress1").spriteName = "progress3";
        }
        else
        {
            // A part is selected: rows preview the gain from upgrading that part.
            int currentLevel = sWeaponInfo.GetPartLevel(partName);
            int maxLevel = sWeaponInfo.GetPartMaxLevel(partName);
            // The rating gain is shown only when currentLevel is at most maxLevel - 2, which
            // matches UpdateLabel's currentLevel < maxLevel - 1; with maxLevel 5, levels up to 3
            // show the gain and levels 4 and 5 do not.
            if (currentLevel <= maxLevel - 2)
            {
                GetComponent<UILabel>("main_rating").text = string.Format("[ff0000]等级:{0}[-]+[00ff00]{1}[-]", sWeaponInfo.GetRatingCurrent(), sWeaponInfo.GetRatingNext(partName));
            }
            else
            {
                GetComponent<UILabel>("main_rating").text = string.Format("[ff0000]等级:{0}[-]", sWeaponInfo.GetRatingCurrent());
            }

            UpdateLabel(GetComponent<UILabel>("main_detail1/main_title1"), GetComponent<UISprite>("main_detail1/main_progress1"), sWeaponInfo.GetDamageCurrent(), sWeaponInfo.damageMax, sWeaponInfo.GetDamageNext(partName), currentLevel, maxLevel);
            UpdateLabel(GetComponent<UILabel>("main_detail2/main_title1"), GetComponent<UISprite>("main_detail2/main_progress1"), sWeaponInfo.GetReloadCurrent(), sWeaponInfo.reloadMax, sWeaponInfo.GetReloadNext(partName), currentLevel, maxLevel);
            UpdateLabel(GetComponent<UILabel>("main_detail3/main_title1"), GetComponent<UISprite>("main_detail3/main_progress1"), sWeaponInfo.GetZoomCurrent(), sWeaponInfo.zoomMax, sWeaponInfo.GetZoomNext(partName), currentLevel, maxLevel);
            UpdateLabel(GetComponent<UILabel>("main_detail4/main_title1"), GetComponent<UISprite>("main_detail4/main_progress1"), sWeaponInfo.GetStabilityCurrent(), sWeaponInfo.stabilityMax, sWeaponInfo.GetStabilityNext(partName), currentLevel, maxLevel);
            UpdateLabel(GetComponent<UILabel>("main_detail5/main_title1"), GetComponent<UISprite>("main_detail5/main_progress1"), sWeaponInfo.GetCartCurrent(), sWeaponInfo.cartMax, sWeaponInfo.GetCartNext(partName), currentLevel, maxLevel);
            UpdateLabel(GetComponent<UILabel>("main_detail6/main_title1"), GetComponent<UISprite>("main_detail6/main_progress1"), sWeaponInfo.GetRatingCurrent(), 1000, sWeaponInfo.GetRatingNext(partName), currentLevel, maxLevel);

            // In this branch the upper bar shows the fill after the next upgrade instead of the
            // weapon max.
            GetComponent<UISprite>("main_detail1/main_progress1").fillAmount = sWeaponInfo.GetDamageProgressNext(partName);
            GetComponent<UISprite>("main_detail2/main_progress1").fillAmount = sWeaponInfo.GetReloadProgressNext(partName);
            GetComponent<UISprite>("main_detail3/main_progress1").fillAmount = sWeaponInfo.GetZoomProgressNext(partName);
            GetComponent<UISprite>("main_detail4/main_progress1").fillAmount = sWeaponInfo.GetStabilityProgressNext(partName);
            GetComponent<UISprite>("main_detail5/main_progress1").fillAmount = sWeaponInfo.GetCartProgressNext(partName);
            GetComponent<UISprite>("main_detail6/main_progress1").fillAmount = sWeaponInfo.GetRatingProgressNext(partName);
        }

        // Set for every layout, after the branch above.
        GetComponent<UISprite>("main_detail1/main_progress2").fillAmount = sWeaponInfo.GetDamageProgress();
        GetComponent<UISprite>("main_detail2/main_progress2").fillAmount = sWeaponInfo.GetReloadProgress();
        GetComponent<UISprite>("main_detail3/main_progress2").fillAmount = sWeaponInfo.GetZoomProgress();
        GetComponent<UISprite>("main_detail4/main_progress2").fillAmount = sWeaponInfo.GetStabilityProgress();
        GetComponent<UISprite>("main_detail5/main_progress2").fillAmount = sWeaponInfo.GetCartProgress();
        GetComponent<UISprite>("main_detail6/main_progress2").fillAmount = sWeaponInfo.GetRatingProgress();

        // If a paint is applied, its details are shown; if paints exist but none is applied, the
        // paint entry is shown; if the weapon has no paints, both are hidden.
        paintInfo = GameData.Instance.GetPaintInfoByWeapon(sWeaponInfo.ID);
        if (paintInfo != null)
        {
            GetChild("main_detail7").SetActiveRecursively(true);
            GetChild("main_paint").SetActiveRecursively(false);

            ResetPaintInfo(GetChild("main_detail7"), paintInfo);
        }
        else if (GameData.Instance.GetPaintInfos(sWeaponInfo.ID).Count > 0)
        {
            GetChild("main_detail7").SetActiveRecursively(false);
            GetChild("main_paint").SetActiveRecursively(true);
        }
        else
        {
            GetChild("main_detail7").SetActiveRecursively(false);
            GetChild("main_paint").SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Fills the paint panel: the item icon, two part icons, the info text, and the two part values
    /// prefixed with "+".
    /// </summary>
    private void ResetPaintInfo(GameObject view, PaintInfo paintInfo)
    {
        NGUIRes.SetSprite(view.GetChild<UISprite>("main_icon1"), GameData.Instance.GetItemInfo(paintInfo.ID).icon);
        NGUIRes.SetSprite(view.GetChild<UISprite>("main_icon2"), paintInfo.GetPartIcon1());
        NGUIRes.SetSprite(view.GetChild<UISprite>("main_icon3"), paintInfo.GetPartIcon2());

        view.GetChild<UILabel>("main_title1").text = paintInfo.GetInfo();
        view.GetChild<UILabel>("main_title2").text = "+" + paintInfo.GetPartValue1();
        view.GetChild<UILabel>("main_title3").text = "+" + paintInfo.GetPartValue2();
    }

    /// <summary>
    /// Picks the label format and bar sprite for one stat row. It shows the next gain with
    /// "progress4" only if the gain is positive and another upgrade level remains; for example
    /// current 40, max 100, next 5, level 2 of 5 gives the green "+5" form, while next 0 or level 4
    /// of 5 gives "40/[aaaaaa]100[-]" with "progress3".
    /// </summary>
    private void UpdateLabel(UILabel label, UISprite us, int current, int max, int next, int currentLevel, int maxLevel)
    {
        if (next > 0 && currentLevel < maxLevel - 1)
        {
            label.text = string.Format(sFormat1, current, max, next);
            us.spriteName = "progress4";
        }
        else
        {
            label.text = string.Format(sFormat2, current, max);
            us.spriteName = "progress3";
        }
    }

    /// <summary>
    /// Removes the per-frame action and destroys the weapon, camera and scene. The static fields
    /// are not nulled, but Unity treats destroyed objects as null, so later null checks and Init
    /// see them as gone; the backdrop and light are kept for reuse.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();

        SingletonScript<Handler>.Instance.RemoveUpdateAction(UpdateDownloader);

        if (sWeaponGo != null)
        {
            GameObject.Destroy(sWeaponGo);
        }
        if (sWeaponCameraGo != null)
        {
            GameObject.Destroy(sWeaponCameraGo);
        }
        if (sSceneManGo != null)
        {
            GameObject.Destroy(sSceneManGo);
        }
    }

}
