/*
 * Holds one mission row with its limits, rewards and scene data, plus runtime state for its
 * downloadable asset bundles. Downloads follow three routes by mission_group: the daily group
 * defers to the weapon stored under the DAILY_WEAPON preference, the Easter group needs nothing,
 * and other groups fetch each name in asNames through DownloadManager. Download starts transfers
 * and sets downloading, and IsAllDownloaderCompleted is then polled to clear that flag and log
 * completions. GetRecommendInfos turns the positive stat limits into a display list.
 */
using System;
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using jalriNor.Legion;
using jalriNor.Net;
using jalriNor.Unity;

namespace jalriNor.Excel
{
    [Serializable]
    public class MissionInfo : IDataItem<string>
    {
        public const int TYPE_SNIPER = 1;

        public const int TYPE_ASSAULT = 2;

        public const int TYPE_PISTOL = 3;
        
        public const int TYPE_DAILY = 4;

        public const int TYPE_BLACKOPS = 5;
        
        public const int TYPE_EVENT = 6;

        public const string KEY_DAMAGE = "KEY_DAMAGE";

        public const string KEY_RELOAD = "KEY_RELOAD";

        public const string KEY_ZOOM = "KEY_ZOOM";

        public const string KEY_STABILITY = "KEY_STABILITY";

        public const string KEY_CART = "KEY_CART";

        public const int GROUP_DAILY = 999; //每日任务group

        public const int GROUP_EASTER = 1000; //复活节活动

        [Column(IsPrimaryKey = true)]
        public string ID;

        [Column(Upgrade = true)]
        public int mission_order;

        /// <summary>
        /// is_locked and is_done have no Column attribute. MissionGroup.IsUnlock reads is_done of
        /// the mission named in a MissionUnlock row.
        /// </summary>
        public bool is_locked;

        [Column(Upgrade = true)]
        public int mission_group;

        [Column(Upgrade = true)]
        public string mission_code;

        [Column(Upgrade = true)]
        public string name;

        [Column(Upgrade = true)]
        public string description;

        [Column(Upgrade = true)]
        public string description_fail;

        [Column(Upgrade = true)]
        public int energy_cost;

        [Column(Upgrade = true)]
        public float time;

        [Column(Upgrade = true)]
        public int weapon_type;

        [Column(Upgrade = true)]
        public int damage_lmt;

        [Column(Upgrade = true)]
        public int reload_lmt;

        [Column(Upgrade = true)]
        public int zoom_lmt;

        [Column(Upgrade = true)]
        public int stability_lmt;

        [Column(Upgrade = true)]
        public int cart_lmt;

        [Column(Upgrade = true)]
        public string powerup_lmt;

        [Column(Upgrade = true)]
        public string reward_type;

        [Column(Upgrade = true)]
        public int reward_num;

        [Column(Upgrade = true)]
        public int exp;

        [Column(Upgrade = true)]
        public string win_trigger;

        [Column(Upgrade = true)]
        public string lose_trigger;

        [Column(Upgrade = true)]
        public string tasks;

        [Column(Upgrade = true)]
        public int type;

        [Column(Upgrade = true)]
        public string mission_blocks;

        [Column(Upgrade = true)]
        public string mission_lightmap;

        public bool is_done;

        /// <summary>
        /// Not persisted. IsDownloaded and GetDownloadProgress read this field, while IsDownloading
        /// and Download fetch the group from GameData by mission_group - 1 instead.
        /// </summary>
        [Column(Ignore = true)]
        public MissionGroup missionGroup;

        /// <summary>
        /// Asset bundle names for this mission. It starts empty, so the loops below do nothing
        /// until it is filled, and empty entries are skipped.
        /// </summary>
        [Column(Ignore = true)]
        public string[] asNames = new string[0];

        /// <summary>
        /// Set by Download only when IsDownloading finds an active transfer.
        /// IsAllDownloaderCompleted clears it once everything finishes, and returns false while it
        /// is false.
        /// </summary>
        [Column(Ignore = true)]
        public bool downloading;

        /// <summary>
        /// Downloaders started by this object's Download calls. The list is emptied after their
        /// completion has been logged.
        /// </summary>
        [Column(Ignore = true)]
        public List<IDownloader> downloaders = new List<IDownloader>();

        public override bool Equals(object obj)
        {
            return ID.Equals(((MissionInfo) obj).ID);
        }

        #region IIData

        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return ID; }
            set { ID = value; }
        }

        #endregion

        public bool IsDownloaded()
        {
            // The daily group reports whatever the stored weapon reports. With no stored weapon
            // ID, or no matching weapon, it counts as downloaded.
            if (mission_group == GROUP_DAILY)
            {
                string weaponId = Singleton<GameContext>.Instance.GetKvPref("DAILY_WEAPON", string.Empty);
                if (!string.IsNullOrEmpty(weaponId))
                {
                    WeaponInfo weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                    if (weaponInfo != null)
                    {
                        return weaponInfo.IsDownloaded();
                    }
                }
                return true;
            }
            // Easter missions need no download.
            if (mission_group == GROUP_EASTER)
            {
                return true;
            }
            // A group without download URLs needs no bundles. Otherwise every non-empty name must
            // already be downloaded according to AssetBundleLoader.
            if (missionGroup != null && !string.IsNullOrEmpty(missionGroup.download_urls))
            {
                for (int i = 0; i < asNames.Length; i++)
                {
                    var assetName = asNames[i];
                    if (!string.IsNullOrEmpty(assetName) && !AssetBundleLoader.Instance.Downloaded(assetName))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public bool IsDownloading()
        {
            // Same daily routing as IsDownloaded. A missing weapon means nothing is downloading.
            if (mission_group == GROUP_DAILY)
            {
                string weaponId = Singleton<GameContext>.Instance.GetKvPref("DAILY_WEAPON", string.Empty);
                if (!string.IsNullOrEmpty(weaponId))
                {
                    WeaponInfo weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                    if (weaponInfo != null)
                    {
                        return weaponInfo.IsDownloading();
                    }
                }
                return false;
            }
            if (mission_group == GROUP_EASTER)
            {
                return false;
            }
            // A bundle counts as in progress only if DownloadManager holds a downloader for it
            // that is not Completed. A name with no downloader is not downloading.
            MissionGroup mGroup = GameData.Instance.GetMissionGroup(mission_group - 1);
            if (mGroup != null && !string.IsNullOrEmpty(mGroup.download_urls))
            {
                for (int i = 0; i < asNames.Length; i++)
                {
                    var assetName = asNames[i];
                    IDownloader d = Singleton<DownloadManager>.Instance.GetDownloader(assetName);
                    if (!string.IsNullOrEmpty(assetName) && d != null && d.CurrentState != State.Completed)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public float GetDownloadProgress()
        {
            // Both totals start at 1 so the division never divides by zero. With no downloaders
            // the result is 1/1 = 1, and one downloader at 50 of 100 gives 51/101, about 0.505.
            long ts = 1;
            long cs = 1;
            try
            {
                // The daily group with no stored weapon, or an unknown one, falls through to the
                // 1/1 result.
                if (mission_group == GROUP_DAILY)
                {
                    string weaponId = Singleton<GameContext>.Instance.GetKvPref("DAILY_WEAPON", string.Empty);
                    if (!string.IsNullOrEmpty(weaponId))
                    {
                        WeaponInfo weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                        if (weaponInfo != null)
                        {
                            return weaponInfo.GetDownloadProgress();
                        }
                    }
                }
                else
                {
                    if (mission_group == GROUP_EASTER)
                    {
                        return 1;
                    }
                    if (missionGroup != null && !string.IsNullOrEmpty(missionGroup.download_urls))
                    {
                        for (int i = 0; i < asNames.Length; i++)
                        {
                            var assetName = asNames[i];
                            IDownloader d = Singleton<DownloadManager>.Instance.GetDownloader(assetName);
                            if (!string.IsNullOrEmpty(assetName) && d != null)
                            {
                                ts += d.TotalSize;
                                cs += d.CurrentSize;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Any exception inside the try is swallowed, and the ratio of whatever was summed
            // before it is returned.
            return (cs*1.0f/ts);
        }

        public void Download()
        {
            // Daily missions hand the work to the stored weapon's own Download.
            if (mission_group == GROUP_DAILY)
            {
                string weaponId = Singleton<GameContext>.Instance.GetKvPref("DAILY_WEAPON", string.Empty);
                if (!string.IsNullOrEmpty(weaponId))
                {
                    WeaponInfo weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                    if (weaponInfo != null)
                    {
                        weaponInfo.Download();
                    }
                }
            }
            else
            {
                if (mission_group == GROUP_EASTER)
                {
                    return;
                }
                MissionGroup mGroup = GameData.Instance.GetMissionGroup(mission_group - 1);
                if (mGroup != null && !string.IsNullOrEmpty(mGroup.download_urls))
                {
                    for (int i = 0; i < asNames.Length; i++)
                    {
                        var assetName = asNames[i];
                        IDownloader d = Singleton<DownloadManager>.Instance.GetDownloader(assetName);
                        // A transfer starts only for a non-empty name that has no downloader yet
                        // and is not already downloaded, so repeated calls do not start it twice.
                        // The bundle's md5 from AssetBundleLoader is passed to DownloadManager,
                        // and the new downloader is kept in downloaders for
                        // IsAllDownloaderCompleted.
                        if (!string.IsNullOrEmpty(assetName) && d == null && !AssetBundleLoader.Instance.Downloaded(assetName))
                        {
                            AssetBundleData abd = AssetBundleLoader.Instance.GetAssetBundleData(assetName);
                            // A start event is logged before the transfer is requested.
                            Singleton<FlurryLogger>.Instance.Download_Start(assetName);
                            Singleton<DownloadManager>.Instance.Download(assetName, "http://bundles.example/v3/ResourcesBundles/" + assetName + ".assetbundle",
                                DownloadManager.DIR + assetName + ".assetbundle", abd.md5, false);
                            downloaders.Add(Singleton<DownloadManager>.Instance.GetDownloader(assetName));
                        }
                    }
                }
            }
            // downloading is set only when some transfer is now active. If everything was already
            // present the flag is left as it was.
            if (IsDownloading())
            {
                downloading = true;
            }
        }

        public bool IsAllDownloaderCompleted()
        {
            // Returns false while no download has been started through Download.
            if (downloading)
            {
                if (mission_group == GROUP_DAILY)
                {
                    string weaponId = Singleton<GameContext>.Instance.GetKvPref("DAILY_WEAPON", string.Empty);
                    if (!string.IsNullOrEmpty(weaponId))
                    {
                        WeaponInfo weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                        if (weaponInfo != null)
                        {
                            // For the daily group the weapon's result is returned, and downloading
                            // is cleared once it is complete. With no weapon found this falls
                            // through to false.
                            bool complete = weaponInfo.IsAllDownloaderCompleted();
                            downloading = !complete;
                            return complete;
                        }
                    }
                }
                else
                {
                    if (mission_group == GROUP_EASTER)
                    {
                        return true;
                    }
                    // An empty list counts as not complete. Otherwise one unfinished downloader is
                    // enough to make the result false.
                    bool allDownloaderCompleted = downloaders.Count > 0;
                    for (int i = 0; i < downloaders.Count; i++)
                    {
                        IDownloader downloader = downloaders[i];
                        if (downloader.CurrentState != State.Completed)
                        {
                            allDownloaderCompleted = false;
                        }
                    }
                    // On completion each downloader's Id is logged once, downloading is cleared
                    // and the list is emptied.
                    if (allDownloaderCompleted)
                    {
                        downloading = false;
                        for (int i = 0; i < downloaders.Count; i++)
                        {
                            IDownloader downloader = downloaders[i];
                            Singleton<FlurryLogger>.Instance.Download_Complete(downloader.Id);
                        }
                        downloaders.Clear();
                    }
                    return allDownloaderCompleted;
                }
            }
            return false;
        }

        /// <summary>
        /// One display entry: a stat key and its required value.
        /// </summary>
        public class RecommendInfo
        {
            public string key;

            public int value;
        }

        /// <summary>
        /// Adds entries in a fixed order (damage, reload, zoom, stability, cart), each only if its
        /// limit is above zero. A non-empty powerup_lmt is added last, with its own text as key and
        /// value 1. For example, damage_lmt 3, zoom_lmt 2, other limits 0 and no powerup give
        /// KEY_DAMAGE 3 then KEY_ZOOM 2.
        /// </summary>
        public List<RecommendInfo> GetRecommendInfos()
        {
            List<RecommendInfo> recommendInfos = new List<RecommendInfo>();
            NewRecommendInfo(KEY_DAMAGE, damage_lmt, recommendInfos);
            NewRecommendInfo(KEY_RELOAD, reload_lmt, recommendInfos);
            NewRecommendInfo(KEY_ZOOM, zoom_lmt, recommendInfos);
            NewRecommendInfo(KEY_STABILITY, stability_lmt, recommendInfos);
            NewRecommendInfo(KEY_CART, cart_lmt, recommendInfos);
            if (!string.IsNullOrEmpty(powerup_lmt))
            {
                NewRecommendInfo(powerup_lmt, 1, recommendInfos);
            }
            return recommendInfos;
        }

        /// <summary>
        /// Appends to the caller's list only when value is positive, so zero or negative limits add
        /// nothing.
        /// </summary>
        public void NewRecommendInfo(string key, int value, List<RecommendInfo> recommendInfos)
        {
            if (value > 0)
            {
                RecommendInfo recommendInfo = new RecommendInfo();
                recommendInfo.key = key;
                recommendInfo.value = value;
                recommendInfos.Add(recommendInfo);
            }
        }
    }
}
