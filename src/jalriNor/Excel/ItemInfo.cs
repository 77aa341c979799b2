/*
 * Holds one item row with its name, icon, tip, count limit and up to two prices, each paired with
 * an amount. It also holds a count the game changes as items are used. GetStr formats counts for
 * display with a K or M suffix.
 */
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
    [Serializable]
    public class ItemInfo : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string ID;

        [Column(Upgrade = true)]
        public string name;

        [Column(Upgrade = true)]
        public string icon;

        /// <summary>
        /// count has no Column attribute, unlike its neighbours. PaintInfo.Cost decrements it and
        /// writes the row back through GameData.Update.
        /// </summary>
        public int count;

        [Column(Upgrade = true)]
        public int count_limit;

        [Column(Upgrade = true)]
        public string tips;

        [Column(Upgrade = true)]
        public string price;

        [Column(Upgrade = true)]
        public int price_count;

        [Column(Upgrade = true)]
        public string price2;

        [Column(Upgrade = true)]
        public int price2_count;

        public override bool Equals(object obj)
        {
            return ID.Equals(((ItemInfo) obj).ID);
        }

        #region IIData

        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return ID; }
            set { ID = value; }
        }

        #endregion

        public string GetCountStr()
        {
            // Formats this item's own count with the same rules as GetStr.
            return GetStr(count);
        }

        /// <summary>
        /// Thresholds are strict. 999 stays "999", 1000 becomes "1.00K" and 1500 becomes "1.50K".
        /// 999999 becomes "1000.00K" because 999.999 rounds up, and 1000000 becomes "1.00M".
        /// Negatives print as plain integers.
        /// </summary>
        public static string GetStr(int count)
        {
            if (count > 999999)
            {
                var f = count/1000000f;
                return f.ToString("0.00") + "M";
            }
            if (count > 999)
            {
                var f = count/1000f;
                return f.ToString("0.00") + "K";
            }
            return count.ToString();
        }
    }
}
