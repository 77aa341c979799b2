/*
 * Holds one row of the guide table: a title, description, icon, button label and action, a UI
 * page, a condition, and two integer codes, pack_type and reuse_type. Those codes take the
 * TYPE_PACK_ and TYPE_REUSE_ constants below. Rows are keyed by id through DataId, and isDone
 * carries no Column attribute.
 */
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
    [Serializable]
    public class GuideInfo : IDataItem<string>
    {
        /// <summary>
        /// Values for pack_type. TYPE_PACK_RED and TYPE_REUSE_RED are both 0, so the two sets
        /// overlap and each must be compared only against its own field.
        /// </summary>
        public const int TYPE_PACK_RED = 0;

        public const int TYPE_PACK_MISSION = 1;

        public const int TYPE_PACK_GC = 2;

        public const int TYPE_PACK_WEAPON = 3;

        public const int TYPE_PACK_ONETIMEOFFER = 4;

        /// <summary>
        /// Values for reuse_type.
        /// </summary>
        public const int TYPE_REUSE_RED = 0;

        public const int TYPE_REUSE_ONCE = 1;

        public const int TYPE_REUSE_DAILY = 2;

        public const int TYPE_REUSE_DAILY_ONCE = 3;

        [Column(IsPrimaryKey = true)]
        public string id;

        [Column(Upgrade = true)]
        public string title;

        [Column(Upgrade = true)]
        public int pack_type;

        [Column(Upgrade = true)]
        public int reuse_type;

        [Column(Upgrade = true)]
        public string ui_page;

        [Column(Upgrade = true)]
        public string describe;

        [Column(Upgrade = true)]
        public string btn_action;

        [Column(Upgrade = true)]
        public string condition;

        [Column(Upgrade = true)]
        public string icon;

        [Column(Upgrade = true)]
        public string btn_txt;

        // 任务完成
        public bool isDone;

        public override bool Equals(object obj)
        {
            // Equality compares id only. obj is cast directly, so it must be a GuideInfo.
            return id.Equals(((GuideInfo) obj).id);
        }

        #region IIData

        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return id; }
            set { id = value; }
        }

        #endregion
    }
}
