/*
 * Holds one weapon upgrade row for the SQLite ORM, keyed by ID, and derives the cooldown length,
 * the price to skip it and display strings. The running cooldown lives in a background timer
 * fetched from TimeProvider by ID and cached in bgTimer, which the table excludes.
 */
using UnityEngine;
using jalriNor.Sniper;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
	[System.Serializable]
	public class WeaponUpgrade:IDataItem<string>
	{
		[Column(IsPrimaryKey = true)]
		public string ID;
		
		[Column(Upgrade=true)]
		public string weapon_id;
		[Column(Upgrade=true)]
		public string type ;
		[Column(Upgrade=true)]
		public int part ;
		[Column(Upgrade=true)]
		public string price_type ;
		[Column(Upgrade=true)]
		public int price ;
		[Column(Upgrade=true)]
		public int time ;
		[Column(Upgrade=true)]
		public int damage ;
		[Column(Upgrade=true)]
		public int reload ;
		[Column(Upgrade=true)]
		public int zoom ;
		[Column(Upgrade=true)]
		public int stability ;
		[Column(Upgrade=true)]
		public int cart ;
		[Column(Upgrade=true)]
		public int rating ;
		[Column(Upgrade=true)]
		public string accessory ;
		[Column(Upgrade=true)]
		public int cd ;
		[Column(Upgrade=true)]
		public string cd_price_type ;
		[Column(Upgrade=true)]
		public int cd_price ;
		
		
		[jalriNor.Datas.Sqlites.Orm.Attributes.Column( Ignore = true )]
		private TimeProvider.BgTimer bgTimer;
		
		
		public override bool Equals (object obj)
		{
			// Equality is by ID string alone; obj is cast to WeaponUpgrade.
			return this.ID.Equals (((WeaponUpgrade)obj).ID);
		}
		
		[Column( Ignore = true )]
		public virtual string DataId {
			get { return this.ID; }
			set { 	this.ID = value;}
		}
		
		
		
		public int GetCd ()
		{
			// time scaled by the current VIP cooldown factor and truncated; 600 with factor 0.8
			// gives 480 seconds, which GetTimeStr shows as 00:08:00.
			int cdT = (int)(time * GameData.Instance.GetCurrentVipInfo ().upgrade_cooldown);
			return cdT;
		}
		
		public int GetCdPrice ()
		{
			if (bgTimer == null) {
				bgTimer = TimeProvider.Instance.GetBgTimer (this.ID);
			}
			
			if (bgTimer != null) {
				var timeLeft = bgTimer.time - System.DateTime.UtcNow;
			// Whole minutes left; two or fewer cost nothing, otherwise the quadratic applies: 60
			// minutes gives -9.72 + 25.89 - 0.0397 = 16.13, so 16.
			int time_f = (int)timeLeft.TotalMinutes;
			if(time_f <= 2)
			{
				return 0;
			}
			int price = (int)(-0.0027f * time_f * time_f + 0.4315f *  time_f - 0.0397f);
			
			return price ;
			}
			return 0;
		}
		
		public string GetCdPriceStr ()
		{
			int cdPrice = GetCdPrice ();
			
			// A zero price returns a fixed text label instead of a number.
			if (cdPrice > 0)
				return cdPrice.ToString ();
			
			return "免费";
		}
		
		public string GetCdPriceType ()
		{
			return "item02";
		}
		
		
		public string GetTimeStr ()
		{
			return "安装时间:" + new System.TimeSpan (0, 0, GetCd ());
		}
		
		public string GetTimeLeftStr ()
		{
			if (bgTimer == null) {
				bgTimer = TimeProvider.Instance.GetBgTimer (this.ID);
			}
			
			if (bgTimer != null) {
				return "剩余时间:  " + bgTimer.GetTimeStr ();
				
			}
			
			return "剩余时间:" ;
			
		}
		
		
		
		/// <summary>
		/// Always fetches the timer afresh, which also refreshes the bgTimer cache used by the
		/// price and time-left methods.
		/// </summary>
		public bool IsUpgrading ()
		{
			
			//通过 物品ID 和物品是不是正在强化中 
			bgTimer = TimeProvider.Instance.GetBgTimer (ID);
			
			//有计时器 // 没完成
			if (bgTimer != null && !bgTimer.IsDone ()) {
				return true;
			}
			
			return false;
			
		}
		
		
	}
}
