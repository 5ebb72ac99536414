/*
 * Maps rows of table BAS_PLAN onto a serializable DataObject entity. An int PLAN_ID and a string
 * PLAN_DISPLAY_ID appear side by side, with an int ACCOUNT_ID and operator fields. Each setter
 * stores its value and then calls EntityState.FieldChange with the matching column name, so the
 * entity state learns which columns were assigned.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class PLAN : DataObject,IPLAN
	{
		public static new FieldInfo plan_id = new FieldInfo("BAS_PLAN", "PLAN_ID");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_PLAN", "DELETE_FLAG");
		public static new FieldInfo plan_display_id = new FieldInfo("BAS_PLAN", "PLAN_DISPLAY_ID");
		public static new FieldInfo plan_name = new FieldInfo("BAS_PLAN", "PLAN_NAME");
		public static new FieldInfo account_id = new FieldInfo("BAS_PLAN", "ACCOUNT_ID");
		public static new FieldInfo oper_id = new FieldInfo("BAS_PLAN", "OPER_ID");
		public static new FieldInfo oper_time = new FieldInfo("BAS_PLAN", "OPER_TIME");

		
		public virtual int PLAN_ID
		{
			get
			{
				return this.mPLAN_ID;
			}
			set
			{
				this.mPLAN_ID = value;
				this.EntityState.FieldChange("PLAN_ID");
			}
		}
		public virtual string DELETE_FLAG
		{
			get
			{
				return this.mDELETE_FLAG;
			}
			set
			{
				this.mDELETE_FLAG = value;
				this.EntityState.FieldChange("DELETE_FLAG");
			}
		}
		/// <summary>
		/// PLAN_DISPLAY_ID is separate text; nothing here derives it from PLAN_ID or checks the two
		/// against each other.
		/// </summary>
		public virtual string PLAN_DISPLAY_ID
		{
			get
			{
				return this.mPLAN_DISPLAY_ID;
			}
			set
			{
				this.mPLAN_DISPLAY_ID = value;
				this.EntityState.FieldChange("PLAN_DISPLAY_ID");
			}
		}
		public virtual string PLAN_NAME
		{
			get
			{
				return this.mPLAN_NAME;
			}
			set
			{
				this.mPLAN_NAME = value;
				this.EntityState.FieldChange("PLAN_NAME");
			}
		}
		/// <summary>
		/// ACCOUNT_ID is an int, so a row with no account still needs some integer here.
		/// </summary>
		public virtual int ACCOUNT_ID
		{
			get
			{
				return this.mACCOUNT_ID;
			}
			set
			{
				this.mACCOUNT_ID = value;
				this.EntityState.FieldChange("ACCOUNT_ID");
			}
		}
		public virtual int OPER_ID
		{
			get
			{
				return this.mOPER_ID;
			}
			set
			{
				this.mOPER_ID = value;
				this.EntityState.FieldChange("OPER_ID");
			}
		}
		/// <summary>
		/// OPER_TIME is text, so its format depends on whoever writes it.
		/// </summary>
		public virtual string OPER_TIME
		{
			get
			{
				return this.mOPER_TIME;
			}
			set
			{
				this.mOPER_TIME = value;
				this.EntityState.FieldChange("OPER_TIME");
			}
		}
		
			
	}
}
