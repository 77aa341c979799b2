/*
 * Holds one achievement row mapped by the ORM attributes and keyed by id through DataId. Init
 * turns the condition text into an expression that IsDone evaluates at runtime.
 */
using UnityEngine;
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
	[Serializable]
	public class AchievementInfo : IDataItem<string> {
	
		[Column(IsPrimaryKey=true)]
		public string id;
		
		[Column(Upgrade=true)]
		public string group_id;
		
		[Column(Upgrade=true)] 
		public string name; 

		[Column(Upgrade=true)] 
		public string description; 

		[Column(Upgrade=true)] 
		public string condition; 

		[Column(Upgrade=true)] 
		public string reward_id; 

		[Column(Upgrade=true)] 
		public int reward_count; 

		[Column(Upgrade=true)] 
		public bool isComplete; 

		[Column(Ignore=true)] 
		public GameContextBoolExpression expression; 

		/// <summary>
		/// Unlike the fields above, this one has no Column attribute.
		/// </summary>
		public bool is_rewarded = false;
		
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
			return this.id.Equals(((AchievementInfo)obj).id);
		}
	
		public void Init(){
			// Any exception from parsing is discarded and expression is left unchanged. While
			// expression is null, IsDone returns false.
			try{
				this.expression = GameContextBoolExpression.Get(this.condition); 
			} catch (Exception){
				
			}
		}
		
		public bool IsDone(){
			return this.expression != null ? this.expression.Value() : false;
		}
		
	}
}
