/*
 * Holds one timed event row. It has a condition parsed into a GameContextBoolExpression, a window
 * that starts at time_start and lasts time hours, and a reward granted through GameData. The
 * expression is parsed into gcbe by the first call to GetConditionKey, IsDone or GetProgressStr,
 * then reused.
 */
using UnityEngine;
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
	[Serializable]
	public class EventInfo : IDataItem<string> {
	
		[Column(IsPrimaryKey=true)]
		public string ID;
		
		[Column(Upgrade=true)]
		public string name;
		
		[Column(Upgrade=true)] 
		public string description; 

		[Column(Upgrade=true)] 
		public string icon; 

		[Column(Upgrade=true)] 
		public int event_type; 

		[Column(Upgrade=true)] 
		public string event_group; 

		[Column(Upgrade=true)] 
		public string event_params; 

		[Column(Upgrade=true)] 
		public string time_start; 

		[Column(Upgrade=true)] 
		public int time; 

		[Column(Upgrade=true)] 
		public string condition; 

		[Column(Upgrade=true)] 
		public string reward_id; 

		[Column(Upgrade=true)] 
		public int reward_count; 

		[Column(Ignore=true)] 
		public GameContextBoolExpression gcbe; 

		#region IDataItem<string> implementation
		[Column(Ignore=true)]		
		public virtual string DataId {
			get {
				return this.ID;
			}
			set {
				ID=value;
			}
		}
		#endregion
		
		public override bool Equals (object obj)
		{
			return this.ID.Equals(((EventInfo)obj).ID);
		}
		
		public string GetConditionKey(){
			if (this.gcbe == null) {
				this.gcbe = GameContextBoolExpression.Get(this.condition);
			} 
			return this.gcbe.gameContextKeys[0];
		}

		public bool IsDone(){
			if (this.gcbe == null) {
				this.gcbe = GameContextBoolExpression.Get(this.condition);
			} 
			return this.gcbe.Value();
		}
		
		public bool IsAvailable(){
			return this.IsAvailable (FestivalManager.Instance.serverNow);
		}

		/// <summary>
		/// The window is open only strictly after the start and before time hours have passed. An
		/// unparseable time_start makes the event unavailable. Example: a start at 10:00 with time
		/// 48 is available from just after 10:00 until just before 10:00 two days later.
		/// </summary>
		public bool IsAvailable(DateTime now){
			DateTime itst = new DateTime();
			if (DateTime.TryParse (this.time_start, out itst)) {
                TimeSpan its = now - itst;
				if (its.TotalSeconds > 0 && its.TotalHours < this.time) {
					return true;
				}
			}
			return false;
		}

		public string GetProgressStr(){
			if (this.gcbe == null) {
				this.gcbe = GameContextBoolExpression.Get(this.condition);
			} 
			string valueKey = this.gcbe.gameContextKeys[0];
			// Progress reads the first context key as the current value and values[1] of the
			// parsed condition as the target, and shows them as (current/target) inside color
			// markup.
			int maxValue = int.Parse(this.gcbe.values[1]);
			return string.Format("[decf9d]({0}/{1})[-]", (GameContext.Instance.GetKvPref<int>(valueKey)),  maxValue);
		}

		public bool IsRewarded(){
			return GameData.Instance.GetItemInfo (this.reward_id).count >= this.reward_count;
		}

		public ItemInfo Reward(){
			// The item is granted only while the owned count is below reward_count. The returned
			// ItemInfo reports reward_count even when nothing was granted.
			if (!this.IsRewarded ()) {
				GameData.Instance.UpdateItemInfo (this.reward_id, this.reward_count, true);
			}

			ItemInfo itemInfo = new ItemInfo ();
			itemInfo.icon = GameData.Instance.GetItemInfo (this.reward_id).icon;
			itemInfo.ID = this.reward_id;
			itemInfo.name = GameData.Instance.GetItemInfo (this.reward_id).name;
			itemInfo.count = this.reward_count;
			return itemInfo;
		}

		public bool IsExpired(DateTime now){
			DateTime itst = new DateTime();
			if (DateTime.TryParse (this.time_start, out itst)) {
				TimeSpan its = now - itst;
				// At exactly time hours, neither IsAvailable nor IsExpired is true. Before the
				// start, both are false.
				if (its.TotalHours > this.time) {
					return true;
				}
			}
			return false;
		}

		public string GetStartStr(){
			DateTime itst = new DateTime ();
			if (DateTime.TryParse (this.time_start, out itst)) {
				return string.Format ("[1F2C61]Start Time[-]: {0}", itst.ToString ("MMM.dd"));
			}
			return string.Empty;
		}

		public string GetDeadlineStr(){
			DateTime itst = new DateTime();
			// The deadline is the start plus time hours, shown as a short month and day.
			if (DateTime.TryParse (this.time_start, out itst)) {
				return string.Format ("[1F2C61]Deadline[-]: {0}", itst.AddHours (this.time).ToString ("MMM.dd"));
			}
			return string.Empty;
		}
	}
}
