/*
 * Holds one daily reward row with a primary and a secondary reward, and chooses between them from
 * the player's current items in GameData.
 */
using UnityEngine;
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
	[Serializable]
	public class DailyRewardInfo : IDataItem<string> {
	
		[Column(IsPrimaryKey=true)]
		public string id;
		
		[Column(Upgrade=true)]
		public string name;
		
		[Column(Upgrade=true)] 
		public string description; 

		[Column(Upgrade=true)] 
		public string icon; 
		
		[Column(Upgrade=true)] 
		public string icon2; 

		[Column(Upgrade=true)] 
		public string reward_id; 

		[Column(Upgrade=true)] 
		public int reward_count; 
		
		[Column(Upgrade=true)] 
		public string reward_id2; 

		[Column(Upgrade=true)] 
		public int reward_count2; 

		#region IDataItem<string> implementation
		[Column(Ignore=true)]		
		public virtual string DataId {
			get {
				return this.id;
			}
			set {
				id=value;
			}
		}
		#endregion
		
		public override bool Equals (object obj)
		{
			return this.id.Equals(((DailyRewardInfo)obj).id);
		}

		public string GetRewardId(){
			// The secondary reward_id2 is given only when reward_id contains "Weapon" or "Paint"
			// (a case-sensitive substring test) and the player already owns more than zero of it.
			// Otherwise reward_id is given. Example: a Weapon reward that is already owned yields
			// reward_id2.
			if (this.reward_id.Contains ("Weapon") || this.reward_id.Contains ("Paint")) {
				if (GameData.Instance.GetItemInfo (this.reward_id).count > 0) {
					return this.reward_id2;
				}
			}
			return this.reward_id;
		}

		public int GetRewardCount(){
			// This is the same test as GetRewardId, so the count matches the chosen id:
			// reward_count2 goes with reward_id2.
			if (this.reward_id.Contains ("Weapon") || this.reward_id.Contains ("Paint")) {
				if (GameData.Instance.GetItemInfo (this.reward_id).count > 0) {
					return this.reward_count2;
				}
			}
			return this.reward_count;
		}

		public string GetRewardIcon(){
			// This repeats the same test again, pairing icon2 with the secondary reward.
			if (this.reward_id.Contains ("Weapon") || this.reward_id.Contains ("Paint")) {
				if (GameData.Instance.GetItemInfo (this.reward_id).count > 0) {
					return this.icon2;
				}
			}
			return this.icon;
		}
	}
}
