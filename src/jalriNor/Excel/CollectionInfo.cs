/*
 * Holds one collection row for the ORM, keyed by id through DataId. It has an item with its count
 * and icon, plus four numbered collection entries, each with its own count column.
 */
using UnityEngine;
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
	[Serializable]
	public class CollectionInfo : IDataItem<string> {
	
		[Column(IsPrimaryKey=true)]
		public string id;
		
		[Column(Upgrade=true)]
		public string item_id;
		
		[Column(Upgrade=true)] 
		public int item_count; 

		[Column(Upgrade=true)] 
		public string item_icon; 

		[Column(Upgrade=true)] 
		public string collection_01; 

		[Column(Upgrade=true)] 
		public int collection_01_count; 

		[Column(Upgrade=true)] 
		public string collection_02; 

		[Column(Upgrade=true)] 
		public int collection_02_count; 

		[Column(Upgrade=true)] 
		public string collection_03; 

		[Column(Upgrade=true)] 
		public int collection_03_count; 

		[Column(Upgrade=true)] 
		public string collection_04; 

		[Column(Upgrade=true)] 
		public int collection_04_count; 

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
		/// Only id is compared, so two rows with the same id but different entries or counts are
		/// equal.
		/// </summary>
		public override bool Equals (object obj)
		{
			return this.id.Equals(((CollectionInfo)obj).id);
		}
	}
}
