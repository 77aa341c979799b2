/*
 * Holds one festival row whose event_ids and package_ids are stored as strings, and formats the
 * time left until its last event ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
	[Serializable]
	public class FestivalInfo : IDataItem<string> {
	
		[Column(IsPrimaryKey=true)]
		public string ID;
		
		[Column(Upgrade=true)]
		public string name;
		
		[Column(Upgrade=true)] 
		public string description; 

		[Column(Upgrade=true)] 
		public string icon1; 

		[Column(Upgrade=true)] 
		public string icon2; 

		[Column(Upgrade=true)] 
		public string event_ids; 

		[Column(Upgrade=true)] 
		public string package_ids; 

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
			return this.ID.Equals(((FestivalInfo)obj).ID);
		}

		public string GetTimeStr(){
			List<EventInfo> eis = GameData.Instance.GetEventInfos (this);
			// The end time comes from the last event in the list returned by
			// GameData.GetEventInfos: its time_start plus time hours. The current UTC time is
			// subtracted and the result is cut to whole seconds. Example: 2 days 5 hours left
			// shows "2 DAYS LEFT"; 5 hours 3 minutes shows "05:03:00".
			EventInfo eiLast = eis [eis.Count - 1];
			TimeSpan t = DateTime.Parse (eiLast.time_start).AddHours (eiLast.time) - DateTime.UtcNow;
			t = new TimeSpan (t.Days, t.Hours, t.Minutes, t.Seconds);
			return t.Days <= 0 ? t.ToString () : string.Format ("{0} DAYS LEFT", t.Days);
			
		}
	}
}
