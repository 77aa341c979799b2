/*
 * Holds one daily challenge row. It measures progress on the GameContext counter named by
 * target_key, counting only what was added since the last Reset.
 */
using UnityEngine;
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
	[Serializable]
	public class DailyChallengeInfo : IDataItem<string> {
	
		[Column(IsPrimaryKey=true)]
		public string id;
		
		[Column(Upgrade=true)]
		public int group_id;
		
		[Column(Upgrade=true)] 
		public string name; 

		[Column(Upgrade=true)] 
		public string description; 

		[Column(Upgrade=true)] 
		public string icon; 

		[Column(Upgrade=true)] 
		public string target_key; 

		[Column(Upgrade=true)] 
		public int target_value; 

		[Column(Upgrade=true)] 
		public string target_type; 

		[Column(Upgrade=true)] 
		public string reward_id; 

		[Column(Upgrade=true)] 
		public int reward_count; 

		public bool is_rewarded = false;
		public int init_value = 0;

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
			return this.id.Equals(((DailyChallengeInfo)obj).id);
		}
		
		public void Init(){
			
		}

		/// <summary>
		/// Reset saves the counter's current value as the baseline and clears is_rewarded. It must
		/// run before IsDone can measure a fresh day; while init_value is 0, the whole counter
		/// counts.
		/// </summary>
		public void Reset(){
			this.is_rewarded = false;
			this.init_value = GameContext.Instance.GetKvPref<int> (this.target_key);
		}
		
		public bool IsDone(){
			// Example: if the counter is 12 at Reset and target_value is 5, IsDone turns true once
			// the counter reaches 17.
			return this.target_value <= (GameContext.Instance.GetKvPref<int>(this.target_key) - this.init_value);
		}
		
	}
}
