/*
 * Maps rows of table BAS_ROLE_DETAIL onto a DataObject entity that pairs an int ROLE_ID with an
 * int MENU_ID and carries four separate string flags named for new, modify, delete and query.
 * Static FieldInfo members name each column. Each setter stores its value and then calls
 * EntityState.FieldChange with the column name, so only the columns actually assigned are
 * reported. Nothing here checks that the IDs refer to existing rows.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class ROLE_DETAIL : DataObject,IROLE_DETAIL
	{
		public static new FieldInfo id = new FieldInfo("BAS_ROLE_DETAIL", "ID");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_ROLE_DETAIL", "DELETE_FLAG");
		public static new FieldInfo role_id = new FieldInfo("BAS_ROLE_DETAIL", "ROLE_ID");
		public static new FieldInfo menu_id = new FieldInfo("BAS_ROLE_DETAIL", "MENU_ID");
		public static new FieldInfo menu_new_flag = new FieldInfo("BAS_ROLE_DETAIL", "MENU_NEW_FLAG");
		public static new FieldInfo menu_modify_flag = new FieldInfo("BAS_ROLE_DETAIL", "MENU_MODIFY_FLAG");
		public static new FieldInfo menu_delete_flag = new FieldInfo("BAS_ROLE_DETAIL", "MENU_DELETE_FLAG");
		public static new FieldInfo menu_query_flag = new FieldInfo("BAS_ROLE_DETAIL", "MENU_QUERY_FLAG");

		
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
		/// ROLE_ID and MENU_ID are plain ints, so neither can be null.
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
		public virtual int MENU_ID
		{
			get
			{
				return this.mMENU_ID;
			}
			set
			{
				this.mMENU_ID = value;
				this.EntityState.FieldChange("MENU_ID");
			}
		}
		/// <summary>
		/// The four MENU_*_FLAG properties are independent strings; setting one does not change or
		/// validate the others.
		/// </summary>
		public virtual string MENU_NEW_FLAG
		{
			get
			{
				return this.mMENU_NEW_FLAG;
			}
			set
			{
				this.mMENU_NEW_FLAG = value;
				this.EntityState.FieldChange("MENU_NEW_FLAG");
			}
		}
		public virtual string MENU_MODIFY_FLAG
		{
			get
			{
				return this.mMENU_MODIFY_FLAG;
			}
			set
			{
				this.mMENU_MODIFY_FLAG = value;
				this.EntityState.FieldChange("MENU_MODIFY_FLAG");
			}
		}
		/// <summary>
		/// MENU_DELETE_FLAG is a separate column from DELETE_FLAG, and each has its own setter and
		/// its own change report.
		/// </summary>
		public virtual string MENU_DELETE_FLAG
		{
			get
			{
				return this.mMENU_DELETE_FLAG;
			}
			set
			{
				this.mMENU_DELETE_FLAG = value;
				this.EntityState.FieldChange("MENU_DELETE_FLAG");
			}
		}
		public virtual string MENU_QUERY_FLAG
		{
			get
			{
				return this.mMENU_QUERY_FLAG;
			}
			set
			{
				this.mMENU_QUERY_FLAG = value;
				// Any string, including null, is stored and reported here.
				this.EntityState.FieldChange("MENU_QUERY_FLAG");
			}
		}
		
			
	}
}
