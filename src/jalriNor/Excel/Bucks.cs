/*
 * Holds one Bucks row mapped through the ORM attributes: a price string, a count, an icon, an
 * adfree flag and a vip_point value, keyed by id through DataId.
 */
using UnityEngine;
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
	[Serializable]
	public class Bucks : IDataItem<string> {
	
		[Column(IsPrimaryKey=true)]
		public string id;
		
		[Column(Upgrade=true)]
		public string price_dollars;
		
		[Column(Upgrade=true)] 
		public int count; 

		[Column(Upgrade=true)] 
		public string icon; 

		[Column(Upgrade=true)]
		public bool adfree; 
		
		
		[Column(Upgrade=true)] 
		public int vip_point; 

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
		
		/// <summary>
		/// Two rows are equal when their ids match.
		/// </summary>
		public override bool Equals (object obj)
		{
			return this.id.Equals(((Bucks)obj).id);
		}
	}
}
