/*
 * Holds one character row for the ORM, keyed by the upper-case ID field through DataId. It has one
 * string column per appearance slot, such as hat, clothes, pants, shoes, hair and accessory.
 */
using UnityEngine;
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
	[Serializable]
	public class CharacterInfo : IDataItem<string> {
	
		[Column(IsPrimaryKey=true)]
		public string ID;
		
		[Column(Upgrade=true)]
		public string hat;
		
		[Column(Upgrade=true)] 
		public string clothes_in; 

		[Column(Upgrade=true)] 
		public string clothes_out; 

		[Column(Upgrade=true)] 
		public string pants_in; 

		[Column(Upgrade=true)] 
		public string pants_out; 

		[Column(Upgrade=true)] 
		public string shoes; 

		[Column(Upgrade=true)] 
		public string beard; 

		[Column(Upgrade=true)] 
		public string hair; 

		[Column(Upgrade=true)] 
		public string hand; 

		[Column(Upgrade=true)] 
		public string head; 

		[Column(Upgrade=true)] 
		public string accessory; 

		[Column(Upgrade=true)] 
		public string item; 

		[Column(Upgrade=true)] 
		public string prop; 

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
		
		/// <summary>
		/// Equality and DataId both use ID, so two rows with the same ID compare equal whatever
		/// their slot strings hold.
		/// </summary>
		public override bool Equals (object obj)
		{
			return this.ID.Equals(((CharacterInfo)obj).ID);
		}
	}
}
