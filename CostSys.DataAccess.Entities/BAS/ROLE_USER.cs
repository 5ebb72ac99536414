/*
 * Maps rows of table BAS_ROLE_USER onto a DataObject entity that links an int ROLE_ID to an int
 * USER_ID. Each setter stores its value and then calls EntityState.FieldChange with the column
 * name.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class ROLE_USER : DataObject,IROLE_USER
	{
		public static new FieldInfo id = new FieldInfo("BAS_ROLE_USER", "ID");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_ROLE_USER", "DELETE_FLAG");
		public static new FieldInfo role_id = new FieldInfo("BAS_ROLE_USER", "ROLE_ID");
		public static new FieldInfo user_id = new FieldInfo("BAS_ROLE_USER", "USER_ID");

		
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
		/// <summary>
		/// USER_ID is an int, so an unset entity reads 0 here. Nothing in this class stops the same
		/// pair from appearing in more than one row.
		/// </summary>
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
		
			
	}
}
