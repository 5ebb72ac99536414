/*
 * Maps rows of table BAS_OBJ_USER_ROLE onto a DataObject entity that holds three int references,
 * OBJ_ID, USER_ID and OPER_ID, along with string flags and a string time. Static FieldInfo members
 * pair the table with each column. Each setter stores its value and then calls
 * EntityState.FieldChange with the column name.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class OBJ_USER_ROLE : DataObject,IOBJ_USER_ROLE
	{
		public static new FieldInfo id = new FieldInfo("BAS_OBJ_USER_ROLE", "ID");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_OBJ_USER_ROLE", "DELETE_FLAG");
		public static new FieldInfo obj_id = new FieldInfo("BAS_OBJ_USER_ROLE", "OBJ_ID");
		public static new FieldInfo user_id = new FieldInfo("BAS_OBJ_USER_ROLE", "USER_ID");
		public static new FieldInfo oper_id = new FieldInfo("BAS_OBJ_USER_ROLE", "OPER_ID");
		public static new FieldInfo oper_time = new FieldInfo("BAS_OBJ_USER_ROLE", "OPER_TIME");
		public static new FieldInfo is_key = new FieldInfo("BAS_OBJ_USER_ROLE", "IS_KEY");

		
		public virtual int ID
		{
			get
			{
				return this.mID;
			}
			set
			{
				this.mID = value;
				this.EntityState.FieldChange("ID");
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
		/// OBJ_ID and USER_ID are plain ints, so neither can be null, and an unset entity reads 0
		/// for both.
		/// </summary>
		public virtual int OBJ_ID
		{
			get
			{
				return this.mOBJ_ID;
			}
			set
			{
				this.mOBJ_ID = value;
				this.EntityState.FieldChange("OBJ_ID");
			}
		}
		public virtual int USER_ID
		{
			get
			{
				return this.mUSER_ID;
			}
			set
			{
				this.mUSER_ID = value;
				this.EntityState.FieldChange("USER_ID");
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
		/// OPER_TIME is a string, so no date parsing or time zone handling happens in this class.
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
		/// <summary>
		/// IS_KEY is a string rather than a bool, so its accepted values are not limited here.
		/// </summary>
		public virtual string IS_KEY
		{
			get
			{
				return this.mIS_KEY;
			}
			set
			{
				this.mIS_KEY = value;
				this.EntityState.FieldChange("IS_KEY");
			}
		}
		
			
	}
}
