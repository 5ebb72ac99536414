/*
 * Maps rows of table BAS_ROLE onto a DataObject entity with an int ROLE_ID, a string name, and
 * operator ID and time columns. Each setter stores its value and then reports the column name
 * through EntityState.FieldChange.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class ROLE : DataObject,IROLE
	{
		public static new FieldInfo role_id = new FieldInfo("BAS_ROLE", "ROLE_ID");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_ROLE", "DELETE_FLAG");
		public static new FieldInfo role_name = new FieldInfo("BAS_ROLE", "ROLE_NAME");
		public static new FieldInfo oper_id = new FieldInfo("BAS_ROLE", "OPER_ID");
		public static new FieldInfo oper_time = new FieldInfo("BAS_ROLE", "OPER_TIME");

		
		/// <summary>
		/// ROLE_ID is an int, so an unset entity reads 0.
		/// </summary>
		public virtual int ROLE_ID
		{
			get
			{
				return this.mROLE_ID;
			}
			set
			{
				this.mROLE_ID = value;
				this.EntityState.FieldChange("ROLE_ID");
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
		public virtual string ROLE_NAME
		{
			get
			{
				return this.mROLE_NAME;
			}
			set
			{
				this.mROLE_NAME = value;
				this.EntityState.FieldChange("ROLE_NAME");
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
		/// OPER_TIME is a string, so this class does no date conversion.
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
