/*
 * Holds one weapon's table row, which is read and written through the SQLite ORM, together with
 * the runtime state the game builds around it. Each part (muzzle, body, scope, magazine) has a
 * stored zero-based level that indexes its list of upgrade entries. Upgrading is two-step: Upgrade
 * charges the price and starts a background timer keyed by the next entry's ID, and FinishNow pays
 * the cooldown price, raises the level, saves the row and removes the timer. Displayed stats add
 * upgrade and paint bonuses to the base values, and mission checks use the next-level increments
 * to pick which part to suggest. Download starts and records bundle downloaders, and
 * IsAllDownloaderCompleted is polled until every recorded downloader has completed.
 */
namespace jalriNor.Excel
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using jalriNor.Cs;
    using jalriNor.Datas.Sqlites.Orm;
    using jalriNor.Datas.Sqlites.Orm.Attributes;
    using jalriNor.Legion.Routers.Common;
    using jalriNor.Net;
    using jalriNor.Unity;

    /// <summary>
    /// Serializable row type whose DataId maps to ID. Fields marked Column(Ignore=true) are
    /// runtime-only state kept out of the stored columns, while the part levels and isNewUnlock
    /// have no attribute and are stored as plain columns.
    /// </summary>
    [Serializable]
    public class WeaponInfo : IDataItem<string>
    {
        /// <summary>
        /// Resource folder prefixes. The literals "weapon/" and "weapon_all/" used by
        /// LoadWeaponPart and LoadWeapon match the first two values.
        /// </summary>
        public const string DIR_WEAPON = "weapon/";
        public const string DIR_WEAPON_ALL = "weapon_all/";
        public const string DIR_WEAPON_CAMERA = "weapon_camera/";
        /// <summary>
        /// Filled by the private Download(string) with each downloader it starts, and drained by
        /// IsAllDownloaderCompleted once all of them have completed.
        /// </summary>
        [Column(Ignore=true)]
        public List<IDownloader> downloaders = new List<IDownloader>();
        /// <summary>
        /// When true, every Get*Current method returns the bare base stat and ignores both the
        /// upgrade bonus and the paint bonus.
        /// </summary>
        [Column(Ignore=true)]
        public bool debug;
        /// <summary>
        /// Upgrade bonuses that the Get*Current methods add on top of the base columns. They are
        /// not stored and are not set in this class.
        /// </summary>
        [Column(Ignore=true)]
        public int damageUpgraded;
        [Column(Ignore=true)]
        public int reloadUpgraded;
        [Column(Ignore=true)]
        public int zoomUpgraded;
        [Column(Ignore=true)]
        public int stabilityUpgraded;
        [Column(Ignore=true)]
        public int cartUpgraded;
        [Column(Ignore=true)]
        public int ratingUpgraded;
        [Column(Ignore=true)]
        public int damageMax;
        [Column(Ignore=true)]
        public int reloadMax;
        [Column(Ignore=true)]
        public int zoomMax;
        [Column(Ignore=true)]
        public int stabilityMax;
        [Column(Ignore=true)]
        public int cartMax;
        [Column(Ignore=true)]
        public int ratingMax;
        /// <summary>
        /// Primary key. The same string is used as the item key for ownership, as the LTO key, in
        /// upgrade lookups, and in Equals and IsEquiped.
        /// </summary>
        [Column(IsPrimaryKey=true)]
        public string ID;
        [Column(Upgrade=true)]
        public string name;
        [Column(Upgrade=true)]
        public int weapon_order;
        public bool isNewUnlock;
        /// <summary>
        /// Compared with the TYPE_* constants. LoadWeapon switches on 1, 2 and 3 to choose a
        /// generic body model.
        /// </summary>
        [Column(Upgrade=true)]
        public int type;
        /// <summary>
        /// A value of 0 or less means the weapon has no VIP requirement. A positive value is
        /// compared against the player's current VIP index in IsVIPInavailable.
        /// </summary>
        [Column(Upgrade=true)]
        public int VIP;
        /// <summary>
        /// Base of the rating stat. GetRatingProgress divides the current rating by a fixed 1000
        /// instead of a GameContext maximum.
        /// </summary>
        [Column(Upgrade=true)]
        public int rating_init;
        [Column(Upgrade=true)]
        public int damage;
        [Column(Upgrade=true)]
        public int reload;
        [Column(Upgrade=true)]
        public int zoom;
        [Column(Upgrade=true)]
        public int stability;
        [Column(Upgrade=true)]
        public int cart;
        [Column(Upgrade=true)]
        public float fire_rate;
        /// <summary>
        /// Used to build the bundle lookup key model_id + "_asl", as the Resources path when no
        /// bundle is listed, and, by substring, to choose a fallback model.
        /// </summary>
        [Column(Upgrade=true)]
        public string model_id;
        [Column(Upgrade=true)]
        public string camera_id;
        [Column(Upgrade=true)]
        public string icon_id;
        [Column(Upgrade=true)]
        public string fire_id1;
        [Column(Upgrade=true)]
        public string fire_id2;
        [Column(Upgrade=true)]
        public string download_url;
        /// <summary>
        /// Zero-based indexes into the matching *Upgrades list. PartLevelUpgrade clamps each one to
        /// Count - 1, and the Part*Str methods show level + 1.
        /// </summary>
        public int partMuzzleLevel;
        public int partBodyLevel;
        public int partScopeLevel;
        public int partMagazineLevel;
        /// <summary>
        /// One entry per level for each part, where index = level. Many methods read Count without
        /// a null check, so these lists need to be set before those methods are used.
        /// </summary>
        [Column(Ignore=true)]
        public List<WeaponUpgrade> muzzleUpgrades;
        [Column(Ignore=true)]
        public List<WeaponUpgrade> bodyUpgrades;
        [Column(Ignore=true)]
        public List<WeaponUpgrade> scopeUpgrades;
        [Column(Ignore=true)]
        public List<WeaponUpgrade> magazineUpgrades;
        /// <summary>
        /// Main bundle name and per-part bundle names. Empty part entries are skipped by
        /// IsDownloaded and Download, and the loops expect partAsNames to be non-null.
        /// </summary>
        [Column(Ignore=true)]
        public string asName;
        [Column(Ignore=true)]
        public string[] partAsNames;
        /// <summary>
        /// Optional paint. Its stat bonuses count only when it is non-null and IsAavailable()
        /// returns true.
        /// </summary>
        [Column(Ignore=true)]
        public PaintInfo paintInfo;
        public const int TYPE_SNIPER = 1;
        public const int TYPE_ASSUALT = 2;
        public const int TYPE_PISTOL = 3;
        /// <summary>
        /// Part names. Every switch in this class matches these exact strings, and any other name
        /// falls through to a default: level 0, a null entry, a count of 0, or no change.
        /// </summary>
        public const string PART_MUZZLE = "muzzle";
        public const string PART_BODY = "body";
        public const string PART_SCOPE = "scope";
        public const string PART_MAGAZINE = "magazine";

        /// <summary>
        /// IDataItem key, which reads and writes ID directly.
        /// </summary>
        [Column(Ignore=true)]
        public virtual string DataId
        {
            get
            {
                return this.ID;
            }
            set
            {
                this.ID = value;
            }
        }

        /// <summary>
        /// If a timer for the next level is already running, this call becomes a paid speed-up
        /// through FinishNow. Otherwise it looks up the entry for level + 1 (for example level 2
        /// looks up level 3) and compares its price with the count of the price_type item. It
        /// expects that entry to exist. The part level does not change here; it only rises in
        /// FinishNow.
        /// </summary>
        public bool Upgrade(string partName)
        {
            if (this.IsUpgrading(partName))
            {
                return this.FinishNow(partName);
            }
            WeaponUpgrade weaponUpgrade = GameData.Instance.GetWeaponUpgrade(this.ID, partName, this.GetPartLevel(partName) + 1);
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(weaponUpgrade.price_type);
            if (itemInfo.count >= weaponUpgrade.price)
            {
                // Debits the currency before starting the timer, so a failed price check leaves
                // both the balance and the timers untouched.
                GameData.Instance.UpdateItemInfo(weaponUpgrade.price_type, -weaponUpgrade.price, true);
                // Starts or refreshes the background timer keyed by the upgrade entry's ID for its
                // cooldown, tagged with the part name. IsUpgrading and FinishNow find the timer
                // through that same ID.
                SingletonScript<TimeProvider>.Instance.AddOrUpdateBgTimer(weaponUpgrade.ID, 0, 0, weaponUpgrade.GetCd(), partName);
                // Counts each paid upgrade start in the shared GameContext statistic.
                Singleton<GameContext>.Instance.st_weapon_upgrade += 1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when an entry for level + 1 exists and that entry reports an upgrade in
        /// progress.
        /// </summary>
        public bool IsUpgrading(string partName)
        {
            WeaponUpgrade weaponUpgrade = GameData.Instance.GetWeaponUpgrade(this.ID, partName, this.GetPartLevel(partName) + 1);
            return ((weaponUpgrade != null) && weaponUpgrade.IsUpgrading());
        }

        /// <summary>
        /// Completes a running upgrade early for the cooldown price in the currency from
        /// GetCdPriceType. It returns false when there is no entry, no timer, the timer is already
        /// done, or funds are short. In those cases nothing is charged and the level stays the
        /// same.
        /// </summary>
        public bool FinishNow(string partName)
        {
            WeaponUpgrade weaponUpgrade = GameData.Instance.GetWeaponUpgrade(this.ID, partName, this.GetPartLevel(partName) + 1);
            if (weaponUpgrade != null)
            {
                TimeProvider.BgTimer bgTimer = SingletonScript<TimeProvider>.Instance.GetBgTimer(weaponUpgrade.ID);
                if ((bgTimer != null) && !bgTimer.IsDone())
                {
                    ItemInfo itemInfo = GameData.Instance.GetItemInfo(weaponUpgrade.GetCdPriceType());
                    if (itemInfo.count >= weaponUpgrade.GetCdPrice())
                    {
                        GameData.Instance.UpdateItemInfo(itemInfo.ID, -weaponUpgrade.GetCdPrice(), true);
                        // Order matters: the level is raised before the row is saved, so the
                        // stored part level includes the upgrade. The timer is removed afterwards,
                        // so IsUpgrading then checks the following level instead.
                        this.PartLevelUpgrade(partName);
                        GameData.Instance.Update<WeaponInfo>(this);
                        SingletonScript<TimeProvider>.Instance.RemoveBgTimer(weaponUpgrade.ID);
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Cooldown of the next level's entry, which is the entry Upgrade would start. It expects
        /// that entry to exist.
        /// </summary>
        public int GetPartLevelUpgradeTime(string partName)
        {
            WeaponUpgrade weaponUpgrade = GameData.Instance.GetWeaponUpgrade(this.ID, partName, this.GetPartLevel(partName) + 1);
            return weaponUpgrade.GetCd();
        }

        /// <summary>
        /// Compares IDs only. The argument is cast directly, so it must be a WeaponInfo.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.ID.Equals(((WeaponInfo) obj).ID);
        }

        /// <summary>
        /// On a low system level this always returns true, because bundles are not used there.
        /// Otherwise the main bundle counts only if the loader lists it, and every non-empty part
        /// bundle must be downloaded.
        /// </summary>
        public bool IsDownloaded()
        {
            if (SysInfoManager.IsSysLevelHigh)
            {
                if (AssetBundleLoader.Instance.Exists(this.asName) && !AssetBundleLoader.Instance.Downloaded(this.asName))
                {
                    return false;
                }
                for (int i = 0; i < this.partAsNames.Length; i++)
                {
                    if (!string.IsNullOrEmpty(this.partAsNames[i]) && !AssetBundleLoader.Instance.Downloaded(this.partAsNames[i]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True if the listed main bundle or any part bundle has a downloader in the Downloading
        /// state. Names without a downloader are ignored.
        /// </summary>
        public bool IsDownloading()
        {
            IDownloader downloader = Singleton<DownloadManager>.Instance.GetDownloader(this.asName);
            if ((AssetBundleLoader.Instance.Exists(this.asName) && (downloader != null)) && (downloader.CurrentState == State.Downloading))
            {
                return true;
            }
            for (int i = 0; i < this.partAsNames.Length; i++)
            {
                downloader = Singleton<DownloadManager>.Instance.GetDownloader(this.partAsNames[i]);
                if ((downloader != null) && (downloader.CurrentState == State.Downloading))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Both sums start at 1, so with no downloaders the result is 1/1 = 1 and the division
        /// never sees zero. For example, one downloader with total 999 and current 499 gives
        /// (1+499)/(1+999) = 0.5.
        /// </summary>
        public float GetDownloadProgress()
        {
            long num = 1;
            long num2 = 1;
            try
            {
                IDownloader downloader = Singleton<DownloadManager>.Instance.GetDownloader(this.asName);
                if (AssetBundleLoader.Instance.Exists(this.asName) && (downloader != null))
                {
                    num += downloader.TotalSize;
                    num2 += downloader.CurrentSize;
                }
                for (int i = 0; i < this.partAsNames.Length; i++)
                {
                    IDownloader downloader2 = Singleton<DownloadManager>.Instance.GetDownloader(this.partAsNames[i]);
                    if (downloader2 != null)
                    {
                        num += downloader2.TotalSize;
                        num2 += downloader2.CurrentSize;
                    }
                }
            }
            catch (Exception)
            {
            }
            return ((num2 * 1f) / ((float) num));
        }

        /// <summary>
        /// Does nothing when IsDownloaded is already true. The main bundle is requested only when
        /// the loader lists it, and each part name is filtered in Download(string).
        /// </summary>
        public void Download()
        {
            if (!this.IsDownloaded())
            {
                if (AssetBundleLoader.Instance.Exists(this.asName))
                {
                    this.Download(this.asName);
                }
                for (int i = 0; i < this.partAsNames.Length; i++)
                {
                    this.Download(this.partAsNames[i]);
                }
            }
        }

        /// <summary>
        /// Skips empty names, bundles that are already downloaded, and names that already have a
        /// downloader, so repeated calls never start duplicate downloads. It logs the start, then
        /// downloads the bundle into DownloadManager.DIR as name.assetbundle, checked against the
        /// md5 from the bundle data. The new downloader is recorded in downloaders.
        /// </summary>
        private void Download(string name)
        {
            if (!(string.IsNullOrEmpty(name) || AssetBundleLoader.Instance.Downloaded(name)))
            {
                if (Singleton<DownloadManager>.Instance.GetDownloader(name) == null)
                {
                    Singleton<FlurryLogger>.Instance.Download_Start(name);
                    AssetBundleData assetBundleData = AssetBundleLoader.Instance.GetAssetBundleData(name);
                    Singleton<DownloadManager>.Instance.Download(name, "http://downloads.example/v3/ResourcesBundles/" + name + ".assetbundle", DownloadManager.DIR + name + ".assetbundle", assetBundleData.md5, false);
                    this.downloaders.Add(Singleton<DownloadManager>.Instance.GetDownloader(name));
                }
            }
        }

        /// <summary>
        /// Returns false for an empty list, so it stays false until Download has added something.
        /// When every recorded downloader is Completed, it logs each completion and clears the
        /// list, so the next call returns false again.
        /// </summary>
        public bool IsAllDownloaderCompleted()
        {
            bool flag = this.downloaders.Count > 0;
            for (int i = 0; i < this.downloaders.Count; i++)
            {
                if (this.downloaders[i].CurrentState != State.Completed)
                {
                    flag = false;
                }
            }
            if (flag)
            {
                for (int j = 0; j < this.downloaders.Count; j++)
                {
                    IDownloader downloader = this.downloaders[j];
                    Singleton<FlurryLogger>.Instance.Download_Complete(downloader.Id);
                }
                this.downloaders.Clear();
            }
            return flag;
        }

        /// <summary>
        /// Current damage is base + upgrade bonus + paint bonus. For example, 40 + 10 + 5 = 55 with
        /// available paint, or 50 without paint. Debug mode returns just 40. The other Get*Current
        /// methods follow the same formula.
        /// </summary>
        public int GetDamageCurrent()
        {
            if (this.debug)
            {
                return this.damage;
            }
            return ((this.damage + this.damageUpgraded) + ((this.paintInfo != null) && this.paintInfo.IsAavailable() ? this.paintInfo.damage : 0));
        }

        public int GetReloadCurrent()
        {
            if (this.debug)
            {
                return this.reload;
            }
            return ((this.reload + this.reloadUpgraded) + ((this.paintInfo != null) && this.paintInfo.IsAavailable() ? this.paintInfo.reload : 0));
        }

        public int GetZoomCurrent()
        {
            if (this.debug)
            {
                return this.zoom;
            }
            return ((this.zoom + this.zoomUpgraded) + ((this.paintInfo != null) && this.paintInfo.IsAavailable() ? this.paintInfo.zoom : 0));
        }

        public int GetStabilityCurrent()
        {
            if (this.debug)
            {
                return this.stability;
            }
            return ((this.stability + this.stabilityUpgraded) + ((this.paintInfo != null) && this.paintInfo.IsAavailable() ? this.paintInfo.stability : 0));
        }

        public int GetCartCurrent()
        {
            if (this.debug)
            {
                return this.cart;
            }
            return ((this.cart + this.cartUpgraded) + ((this.paintInfo != null) && this.paintInfo.IsAavailable() ? this.paintInfo.cart : 0));
        }

        /// <summary>
        /// Uses rating_init as the base and the paint's rating_init as the paint bonus.
        /// </summary>
        public int GetRatingCurrent()
        {
            if (this.debug)
            {
                return this.rating_init;
            }
            return ((this.rating_init + this.ratingUpgraded) + ((this.paintInfo != null) && this.paintInfo.IsAavailable() ? this.paintInfo.rating_init : 0));
        }

        /// <summary>
        /// Returns null when the list is null or empty. Otherwise the level is clamped into [0,
        /// Count - 1], so with 5 entries a level of 7 reads index 4. The other three part getters
        /// work the same way.
        /// </summary>
        public WeaponUpgrade GetMuzzleUpgrade()
        {
            return ((this.muzzleUpgrades != null) && (this.muzzleUpgrades.Count != 0)) ? this.muzzleUpgrades[Mathf.Max(0, Mathf.Min(this.muzzleUpgrades.Count - 1, this.GetPartLevel("muzzle")))] : null;
        }

        public WeaponUpgrade GetBodyUpgrade()
        {
            return ((this.bodyUpgrades != null) && (this.bodyUpgrades.Count != 0)) ? this.bodyUpgrades[Mathf.Max(0, Mathf.Min(this.bodyUpgrades.Count - 1, this.GetPartLevel("body")))] : null;
        }

        public WeaponUpgrade GetScopeUpgrade()
        {
            return ((this.scopeUpgrades != null) && (this.scopeUpgrades.Count != 0)) ? this.scopeUpgrades[Mathf.Max(0, Mathf.Min(this.scopeUpgrades.Count - 1, this.GetPartLevel("scope")))] : null;
        }

        public WeaponUpgrade GetMagazineUpgrade()
        {
            return ((this.magazineUpgrades != null) && (this.magazineUpgrades.Count != 0)) ? this.magazineUpgrades[Mathf.Max(0, Mathf.Min(this.magazineUpgrades.Count - 1, this.GetPartLevel("magazine")))] : null;
        }

        /// <summary>
        /// Reads the entry at level + 1, clamped to the last index, so at the top level (level 4 of
        /// 5 entries) it returns the current entry again. An unrecognised part name returns null.
        /// </summary>
        public WeaponUpgrade GetWeaponUpgradeNext(string partName)
        {
            switch (partName)
            {
                case "muzzle":
                    return this.muzzleUpgrades[Mathf.Max(0, Mathf.Min(this.muzzleUpgrades.Count - 1, this.GetPartLevel("muzzle") + 1))];

                case "body":
                    return this.bodyUpgrades[Mathf.Max(0, Mathf.Min(this.bodyUpgrades.Count - 1, this.GetPartLevel("body") + 1))];

                case "scope":
                    return this.scopeUpgrades[Mathf.Max(0, Mathf.Min(this.scopeUpgrades.Count - 1, this.GetPartLevel("scope") + 1))];

                case "magazine":
                    return this.magazineUpgrades[Mathf.Max(0, Mathf.Min(this.magazineUpgrades.Count - 1, this.GetPartLevel("magazine") + 1))];
            }
            return null;
        }

        /// <summary>
        /// The stat increment of the part's next entry. Check(Func) treats a value above 0 as
        /// meaning that part would improve the stat.
        /// </summary>
        public int GetDamageNext(string partName)
        {
            return this.GetWeaponUpgradeNext(partName).damage;
        }

        public int GetReloadNext(string partName)
        {
            return this.GetWeaponUpgradeNext(partName).reload;
        }

        public int GetZoomNext(string partName)
        {
            return this.GetWeaponUpgradeNext(partName).zoom;
        }

        public int GetStabilityNext(string partName)
        {
            return this.GetWeaponUpgradeNext(partName).stability;
        }

        public int GetCartNext(string partName)
        {
            return this.GetWeaponUpgradeNext(partName).cart;
        }

        public int GetRatingNext(string partName)
        {
            // Reads the entry's rating field, which GetRatingProgressNext adds to the current
            // rating.
            return this.GetWeaponUpgradeNext(partName).rating;
        }

        /// <summary>
        /// Fraction of the game-wide maximum held in GameContext. For example, 55 damage with
        /// damage_max 110 gives 0.5.
        /// </summary>
        public float GetDamageProgress()
        {
            return ((this.GetDamageCurrent() * 1f) / ((float) Singleton<GameContext>.Instance.damage_max));
        }

        public float GetReloadProgress()
        {
            return ((this.GetReloadCurrent() * 1f) / ((float) Singleton<GameContext>.Instance.reload_max));
        }

        public float GetZoomProgress()
        {
            return ((this.GetZoomCurrent() * 1f) / ((float) Singleton<GameContext>.Instance.zoom_max));
        }

        public float GetStabilityProgress()
        {
            return ((this.GetStabilityCurrent() * 1f) / ((float) Singleton<GameContext>.Instance.stability_max));
        }

        public float GetCartProgress()
        {
            return ((this.GetCartCurrent() * 1f) / ((float) Singleton<GameContext>.Instance.cart_max));
        }

        /// <summary>
        /// Rating uses a fixed scale of 1000, so a rating of 750 gives 0.75.
        /// </summary>
        public float GetRatingProgress()
        {
            return ((this.GetRatingCurrent() * 1f) / 1000f);
        }

        /// <summary>
        /// Projected fraction after the next upgrade of this part: (current + increment) / max. For
        /// example, (55 + 11) / 110 = 0.6.
        /// </summary>
        public float GetDamageProgressNext(string partName)
        {
            return (((this.GetDamageCurrent() * 1f) + this.GetDamageNext(partName)) / ((float) Singleton<GameContext>.Instance.damage_max));
        }

        public float GetReloadProgressNext(string partName)
        {
            return (((this.GetReloadCurrent() * 1f) + this.GetReloadNext(partName)) / ((float) Singleton<GameContext>.Instance.reload_max));
        }

        public float GetZoomProgressNext(string partName)
        {
            return (((this.GetZoomCurrent() * 1f) + this.GetZoomNext(partName)) / ((float) Singleton<GameContext>.Instance.zoom_max));
        }

        public float GetStabilityProgressNext(string partName)
        {
            return (((this.GetStabilityCurrent() * 1f) + this.GetStabilityNext(partName)) / ((float) Singleton<GameContext>.Instance.stability_max));
        }

        public float GetCartProgressNext(string partName)
        {
            return (((this.GetCartCurrent() * 1f) + this.GetCartNext(partName)) / ((float) Singleton<GameContext>.Instance.cart_max));
        }

        public float GetRatingProgressNext(string partName)
        {
            return (((this.GetRatingCurrent() * 1f) + this.GetRatingNext(partName)) / 1000f);
        }

        /// <summary>
        /// Shows the 1-based level over the number of levels. For example, level 2 with 5 entries
        /// shows "3/5".
        /// </summary>
        public string PartMuzzleStr()
        {
            return string.Format("{0}/{1}", this.GetPartLevel("muzzle") + 1, this.muzzleUpgrades.Count);
        }

        public string PartBodyStr()
        {
            return string.Format("{0}/{1}", this.GetPartLevel("body") + 1, this.bodyUpgrades.Count);
        }

        public string PartScopeStr()
        {
            return string.Format("{0}/{1}", this.GetPartLevel("scope") + 1, this.scopeUpgrades.Count);
        }

        public string PartMagazineStr()
        {
            return string.Format("{0}/{1}", this.GetPartLevel("magazine") + 1, this.magazineUpgrades.Count);
        }

        /// <summary>
        /// True only when all four parts sit exactly on the last index of their lists.
        /// </summary>
        public bool IsPartsMax()
        {
            return ((((this.GetPartLevel("muzzle") + 1) == this.muzzleUpgrades.Count) && ((this.GetPartLevel("body") + 1) == this.bodyUpgrades.Count)) && ((this.GetPartLevel("scope") + 1) == this.scopeUpgrades.Count)) && ((this.GetPartLevel("magazine") + 1) == this.magazineUpgrades.Count);
        }

        /// <summary>
        /// Ownership is the inventory count of the item whose key is the weapon ID.
        /// </summary>
        public bool IsOwned()
        {
            return (GameData.Instance.GetItemInfo(this.ID).count >= 1);
        }

        /// <summary>
        /// Calls Init on the LTO entry before reading is_offering. The result is false when no
        /// entry matches this ID.
        /// </summary>
        public bool IsLto()
        {
            LtoInfo ltoInfoByKey = GameData.Instance.GetLtoInfoByKey(this.ID);
            if (ltoInfoByKey != null)
            {
                ltoInfoByKey.Init();
                return ltoInfoByKey.is_offering;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored level field for the part, or 0 for an unrecognised name.
        /// </summary>
        private int GetPartLevelWithoutUpgrading(string partName)
        {
            int partLevel = 0;
            switch (partName)
            {
                case "muzzle":
                    partLevel = this.partMuzzleLevel;
                    break;

                case "body":
                    partLevel = this.partBodyLevel;
                    break;

                case "scope":
                    partLevel = this.partScopeLevel;
                    break;

                case "magazine":
                    partLevel = this.partMagazineLevel;
                    break;
            }
            return partLevel;
        }

        /// <summary>
        /// Returns the stored level, which only FinishNow raises. While a timer runs the level is
        /// still the old one, and level + 1 identifies the in-progress upgrade.
        /// </summary>
        public int GetPartLevel(string partName)
        {
            int partLevel = 0;
            switch (partName)
            {
                case "muzzle":
                    partLevel = this.partMuzzleLevel;
                    break;

                case "body":
                    partLevel = this.partBodyLevel;
                    break;

                case "scope":
                    partLevel = this.partScopeLevel;
                    break;

                case "magazine":
                    partLevel = this.partMagazineLevel;
                    break;
            }
            return partLevel;
        }

        /// <summary>
        /// Returns the number of entries, which is one past the highest reachable level.
        /// </summary>
        public int GetPartMaxLevel(string partName)
        {
            switch (partName)
            {
                case "muzzle":
                    return this.muzzleUpgrades.Count;

                case "body":
                    return this.bodyUpgrades.Count;

                case "scope":
                    return this.scopeUpgrades.Count;

                case "magazine":
                    return this.magazineUpgrades.Count;
            }
            return 0;
        }

        /// <summary>
        /// With the default "", or any other unrecognised name, all four parts must be at their
        /// limit. For example, level 4 with 5 entries is at the limit, and an empty list counts as
        /// at the limit because Count - 1 is -1.
        /// </summary>
        public bool IsUpperLimit(string partName = "")
        {
            switch (partName)
            {
                case "muzzle":
                    return (this.GetPartLevel("muzzle") >= (this.muzzleUpgrades.Count - 1));

                case "body":
                    return (this.GetPartLevel("body") >= (this.bodyUpgrades.Count - 1));

                case "scope":
                    return (this.GetPartLevel("scope") >= (this.scopeUpgrades.Count - 1));

                case "magazine":
                    return (this.GetPartLevel("magazine") >= (this.magazineUpgrades.Count - 1));
            }
            return (((this.GetPartLevel("muzzle") >= (this.muzzleUpgrades.Count - 1)) && (this.GetPartLevel("body") >= (this.bodyUpgrades.Count - 1))) && ((this.GetPartLevel("scope") >= (this.scopeUpgrades.Count - 1)) && (this.GetPartLevel("magazine") >= (this.magazineUpgrades.Count - 1))));
        }

        /// <summary>
        /// Increments, then clamps to the last index, and returns the new level. At level 4 of 5
        /// entries the level stays 4. An unrecognised name changes nothing and returns 0.
        /// </summary>
        public int PartLevelUpgrade(string partName)
        {
            switch (partName)
            {
                case "muzzle":
                    this.partMuzzleLevel++;
                    this.partMuzzleLevel = Mathf.Min(this.partMuzzleLevel, this.muzzleUpgrades.Count - 1);
                    return this.partMuzzleLevel;

                case "body":
                    this.partBodyLevel++;
                    this.partBodyLevel = Mathf.Min(this.partBodyLevel, this.bodyUpgrades.Count - 1);
                    return this.partBodyLevel;

                case "scope":
                    this.partScopeLevel++;
                    this.partScopeLevel = Mathf.Min(this.partScopeLevel, this.scopeUpgrades.Count - 1);
                    return this.partScopeLevel;

                case "magazine":
                    this.partMagazineLevel++;
                    this.partMagazineLevel = Mathf.Min(this.partMagazineLevel, this.magazineUpgrades.Count - 1);
                    return this.partMagazineLevel;
            }
            return 0;
        }

        /// <summary>
        /// Owned, and the ID matches one of the three per-slot preference keys for the sniper,
        /// assault and pistol slots.
        /// </summary>
        public bool IsEquiped()
        {
            return (this.IsOwned() && ((this.ID.Equals(Singleton<GameContext>.Instance.GetKvPref<string>("PLAYER_EQUIPED_SNIPER")) || this.ID.Equals(Singleton<GameContext>.Instance.GetKvPref<string>("PLAYER_EQUIPED_ASSUALT"))) || this.ID.Equals(Singleton<GameContext>.Instance.GetKvPref<string>("PLAYER_EQUIPED_PISTOL"))));
        }

        /// <summary>
        /// Always hands a result, possibly null, to onLoaded, either synchronously or later from
        /// the async load. It returns false only on a high system level when the model's bundle is
        /// listed but not yet downloaded. In that case a black body for the weapon type is
        /// delivered instead.
        /// </summary>
        public bool LoadWeapon(Action<AbsGun> onLoaded)
        {
            if (SysInfoManager.IsSysLevelHigh)
            {
                AssetBundleData assetBundleData = AssetBundleLoader.Instance.GetAssetBundleData(this.model_id + "_asl");
                // No bundle is listed for this model, so it is instantiated synchronously from the
                // weapon_all Resources folder.
                if (assetBundleData == null)
                {
                    AbsGun comp = ResourcesProvider.InstantiateComponent<AbsGun>("weapon_all/" + this.model_id);
                    onLoaded(comp);
                    return true;
                }
                if ((assetBundleData != null) && AssetBundleLoader.Instance.Downloaded(assetBundleData.assetBundleName))
                {
                    ResourcesProvider.InstantiateCompAsync<AbsGun>(string.Concat(new object[] { "r://", assetBundleData.assetBundleName.Replace(".assetbundle", string.Empty), ".", this.model_id, "_asl" }), comp => {
                        if (comp == null)
                        {
                            // If the async load yields nothing, a generic body is chosen by
                            // substring, checked in the order sniper, assault, pistol. If none of
                            // them matches, onLoaded receives null.
                            if (this.model_id.Contains("sniper"))
                            {
                                comp = ResourcesProvider.InstantiateComponent<AbsGun>("weapon_all/sniper_rifle_01_all");
                            }
                            else if (this.model_id.Contains("assault"))
                            {
                                comp = ResourcesProvider.InstantiateComponent<AbsGun>("weapon_all/assault_body_01");
                            }
                            else if (this.model_id.Contains("pistol"))
                            {
                                comp = ResourcesProvider.InstantiateComponent<AbsGun>("weapon_all/pistol_body_01");
                            }
                        }
                        onLoaded(comp);
                    });
                    return true;
                }
                // The bundle is listed but not yet downloaded, so a black model chosen by type is
                // shown. An unrecognised type leaves the path empty.
                string path = string.Empty;
                switch (this.type)
                {
                    case 2:
                        path = "assault_body_black";
                        break;

                    case 3:
                        path = "pistol_body_black";
                        break;

                    case 1:
                        path = "sniper_rifle_black_all";
                        break;
                }
                AbsGun gun2 = ResourcesProvider.InstantiateComponent<AbsGun>("weapon_all/" + path);
                onLoaded(gun2);
                return false;
            }
            // A low system level always uses a generic body for the weapon type and reports
            // success.
            string str3 = string.Empty;
            switch (this.type)
            {
                case 2:
                    str3 = "assault_body_01";
                    break;

                case 3:
                    str3 = "pistol_body_03";
                    break;

                case 1:
                    str3 = "sniper_rifle_01_all";
                    break;
            }
            AbsGun gun = ResourcesProvider.InstantiateComponent<AbsGun>("weapon_all/" + str3);
            onLoaded(gun);
            return true;
        }

        /// <summary>
        /// Same flow as LoadWeapon for a single part, with a difference when the part's bundle is
        /// listed but not downloaded: onLoaded receives null and the method returns false.
        /// </summary>
        public bool LoadWeaponPart(string partPath, Action<GameObject> onLoaded)
        {
            if (SysInfoManager.IsSysLevelHigh)
            {
                AssetBundleData assetBundleData = AssetBundleLoader.Instance.GetAssetBundleData(partPath + "_asl");
                if (assetBundleData == null)
                {
                    GameObject obj2 = ResourcesProvider.Instantiate<GameObject>("weapon/" + partPath);
                    onLoaded(obj2);
                    return true;
                }
                if ((assetBundleData != null) && AssetBundleLoader.Instance.Downloaded(assetBundleData.assetBundleName))
                {
                    ResourcesProvider.InstantiateAsync<GameObject>(string.Concat(new object[] { "r://", assetBundleData.assetBundleName.Replace(".assetbundle", string.Empty), ".", partPath, "_asl" }), go => {
                        onLoaded(go);
                    });
                    return true;
                }
                onLoaded(null);
                return false;
            }
            // On a low system level the last character of the path is replaced with "1". For
            // example, "scope_03" becomes "scope_01". partPath must not be empty.
            GameObject obj3 = ResourcesProvider.Instantiate<GameObject>("weapon/" + partPath.Remove(partPath.Length - 1) + "1");
            onLoaded(obj3);
            return true;
        }

        /// <summary>
        /// Any red result beats any yellow one, whatever its position. Within each tier the list is
        /// scanned from the last entry to the first, so later entries take priority. checkType is 2
        /// for red, 1 for yellow and 0 for none, and the returned string is the part to upgrade.
        /// </summary>
        public string Check(List<MissionInfo.RecommendInfo> recommendInfos, out int checkType)
        {
            for (int i = recommendInfos.Count - 1; i >= 0; i--)
            {
                string str = this.CheckRed(recommendInfos[i]);
                if (!string.IsNullOrEmpty(str))
                {
                    checkType = 2;
                    return str;
                }
            }
            for (int j = recommendInfos.Count - 1; j >= 0; j--)
            {
                string str2 = this.CheckYellow(recommendInfos[j]);
                if (!string.IsNullOrEmpty(str2))
                {
                    checkType = 1;
                    return str2;
                }
            }
            checkType = 0;
            return string.Empty;
        }

        /// <summary>
        /// Red means the stat is short by at least the key's margin: damage 3, reload 4, zoom 9,
        /// stability 5, cart 3. For example, reload 16 against a recommendation of 20 is red,
        /// because 16 ≤ 20 - 4. A part name is returned only if some part's next upgrade raises
        /// that stat. An unknown key leaves f null and yields an empty string.
        /// </summary>
        public string CheckRed(MissionInfo.RecommendInfo recommendInfo)
        {
            bool flag = this.type == TYPE_SNIPER;
            int num = 0;
            int num2 = 0;
            Func<string, int> f = null;
            switch (recommendInfo.key)
            {
                case "KEY_DAMAGE":
                    num = this.GetDamageCurrent();
                    num2 = 3;
                    f = new Func<string, int>(this.GetDamageNext);
                    break;

                case "KEY_RELOAD":
                    num = this.GetReloadCurrent();
                    num2 = 4;
                    f = new Func<string, int>(this.GetReloadNext);
                    break;

                case "KEY_ZOOM":
                    num = this.GetZoomCurrent();
                    num2 = 9;
                    f = new Func<string, int>(this.GetZoomNext);
                    break;

                case "KEY_STABILITY":
                    num = this.GetStabilityCurrent();
                    num2 = 5;
                    f = new Func<string, int>(this.GetStabilityNext);
                    break;

                case "KEY_CART":
                    num = this.GetCartCurrent();
                    num2 = 3;
                    f = new Func<string, int>(this.GetCartNext);
                    break;
            }
            // Sniper damage uses a ratio instead of a margin. It is red below value / 1.3, so
            // below 100 for a recommendation of 130.
            if (flag && recommendInfo.key.Equals("KEY_DAMAGE"))
            {
                if (num < (recommendInfo.value / 1.3f))
                {
                    string str = this.Check(f);
                    if (!string.IsNullOrEmpty(str))
                    {
                        return str;
                    }
                }
                return string.Empty;
            }
            if (num <= (recommendInfo.value - num2))
            {
                string str2 = this.Check(f);
                if (!string.IsNullOrEmpty(str2))
                {
                    return str2;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Yellow is the band just under the recommendation: value - margin ≤ current &lt; value,
        /// with margins of damage 2, reload 3, zoom 8, stability 4, cart 2. Each margin is one less
        /// than the red margin, so for reload 20 the yellow band is 17 to 19 and 16 is red.
        /// </summary>
        public string CheckYellow(MissionInfo.RecommendInfo recommendInfo)
        {
            bool flag = this.type == TYPE_SNIPER;
            int num = 0;
            int num2 = 0;
            Func<string, int> f = null;
            switch (recommendInfo.key)
            {
                case "KEY_DAMAGE":
                    num = this.GetDamageCurrent();
                    num2 = 2;
                    f = new Func<string, int>(this.GetDamageNext);
                    break;

                case "KEY_RELOAD":
                    num = this.GetReloadCurrent();
                    num2 = 3;
                    f = new Func<string, int>(this.GetReloadNext);
                    break;

                case "KEY_ZOOM":
                    num = this.GetZoomCurrent();
                    num2 = 8;
                    f = new Func<string, int>(this.GetZoomNext);
                    break;

                case "KEY_STABILITY":
                    num = this.GetStabilityCurrent();
                    num2 = 4;
                    f = new Func<string, int>(this.GetStabilityNext);
                    break;

                case "KEY_CART":
                    num = this.GetCartCurrent();
                    num2 = 2;
                    f = new Func<string, int>(this.GetCartNext);
                    break;
            }
            // Sniper damage is yellow strictly between value / 1.3 and value. A current value
            // exactly equal to value / 1.3 (100 for 130) falls in neither band.
            if (flag && recommendInfo.key.Equals("KEY_DAMAGE"))
            {
                if ((num < recommendInfo.value) && (num > (recommendInfo.value / 1.3f)))
                {
                    string str = this.Check(f);
                    if (!string.IsNullOrEmpty(str))
                    {
                        return str;
                    }
                }
                return string.Empty;
            }
            if ((num < recommendInfo.value) && (num >= (recommendInfo.value - num2)))
            {
                string str2 = this.Check(f);
                if (!string.IsNullOrEmpty(str2))
                {
                    return str2;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Has no margin bands. Any current stat below the recommended value suggests the first
        /// part whose next upgrade raises it.
        /// </summary>
        public string Check(MissionInfo.RecommendInfo recommendInfo)
        {
            switch (recommendInfo.key)
            {
                case "KEY_DAMAGE":
                    if (this.GetDamageCurrent() < recommendInfo.value)
                    {
                        string str = this.Check(new Func<string, int>(this.GetDamageNext));
                        if (!string.IsNullOrEmpty(str))
                        {
                            return str;
                        }
                    }
                    break;

                case "KEY_RELOAD":
                    if (this.GetReloadCurrent() < recommendInfo.value)
                    {
                        string str2 = this.Check(new Func<string, int>(this.GetReloadNext));
                        if (!string.IsNullOrEmpty(str2))
                        {
                            return str2;
                        }
                    }
                    break;

                case "KEY_ZOOM":
                    if (this.GetZoomCurrent() < recommendInfo.value)
                    {
                        string str3 = this.Check(new Func<string, int>(this.GetZoomNext));
                        if (!string.IsNullOrEmpty(str3))
                        {
                            return str3;
                        }
                    }
                    break;

                case "KEY_STABILITY":
                    if (this.GetStabilityCurrent() < recommendInfo.value)
                    {
                        string str4 = this.Check(new Func<string, int>(this.GetStabilityNext));
                        if (!string.IsNullOrEmpty(str4))
                        {
                            return str4;
                        }
                    }
                    break;

                case "KEY_CART":
                    if (this.GetCartCurrent() < recommendInfo.value)
                    {
                        string str5 = this.Check(new Func<string, int>(this.GetCartNext));
                        if (!string.IsNullOrEmpty(str5))
                        {
                            return str5;
                        }
                    }
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Ignores the current stat and returns the first part whose next upgrade raises the stat
        /// for this key.
        /// </summary>
        public string GetNextPart(MissionInfo.RecommendInfo recommendInfo)
        {
            switch (recommendInfo.key)
            {
                case "KEY_DAMAGE":
                    return this.Check(new Func<string, int>(this.GetDamageNext));

                case "KEY_RELOAD":
                    return this.Check(new Func<string, int>(this.GetReloadNext));

                case "KEY_ZOOM":
                    return this.Check(new Func<string, int>(this.GetZoomNext));

                case "KEY_STABILITY":
                    return this.Check(new Func<string, int>(this.GetStabilityNext));

                case "KEY_CART":
                    return this.Check(new Func<string, int>(this.GetCartNext));
            }
            return string.Empty;
        }

        /// <summary>
        /// Parts are tried in the order muzzle, body, scope, magazine. Because GetWeaponUpgradeNext
        /// clamps to the last entry, a maxed part is still judged by its last entry's increment.
        /// </summary>
        public string Check(Func<string, int> f)
        {
            if (f == null)
            {
                return string.Empty;
            }
            if (f("muzzle") > 0)
            {
                return "muzzle";
            }
            if (f("body") > 0)
            {
                return "body";
            }
            if (f("scope") > 0)
            {
                return "scope";
            }
            if (f("magazine") > 0)
            {
                return "magazine";
            }
            return string.Empty;
        }

        public bool IsVIP()
        {
            return (this.VIP > 0);
        }

        /// <summary>
        /// Locked when a VIP level is required and it exceeds the player's current VIP index. For
        /// example, VIP 3 with a current index of 2 is locked.
        /// </summary>
        public bool IsVIPInavailable()
        {
            return ((this.VIP > 0) && (this.VIP > GameData.Instance.GetCurrentVipInfoIndex()));
        }
    }
}
