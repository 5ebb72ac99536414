/*
 * Maps rows of table BAS_MID_ACCOUNT onto a DataObject entity. The numeric MID_ACCOUNT_ID sits
 * alongside a separate string MID_ACCOUNT_DISPLAY_ID. Each setter stores its value and then calls
 * EntityState.FieldChange with the column name.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class MID_ACCOUNT : DataObject,IMID_ACCOUNT
	{
		public static new FieldInfo mid_account_id = new FieldInfo("BAS_MID_ACCOUNT", "MID_ACCOUNT_ID");
		public static new FieldInfo mid_account_display_id = new FieldInfo("BAS_MID_ACCOUNT", "MID_ACCOUNT_DISPLAY_ID");
		public static new FieldInfo mid_account_name = new FieldInfo("BAS_MID_ACCOUNT", "MID_ACCOUNT_NAME");
		public static new FieldInfo mid_account_par_id = new FieldInfo("BAS_MID_ACCOUNT", "MID_ACCOUNT_PAR_ID");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_MID_ACCOUNT", "DELETE_FLAG");

		
		public virtual int MID_ACCOUNT_ID
		{
			get
			{
				return this.mMID_ACCOUNT_ID;
			}
			set
			{
				this.mMID_ACCOUNT_ID = value;
				this.EntityState.FieldChange("MID_ACCOUNT_ID");
			}
		}
		/// <summary>
		/// The display ID is a free string kept apart from the int MID_ACCOUNT_ID; nothing here
		/// keeps the two consistent.
		/// </summary>
		public virtual string MID_ACCOUNT_DISPLAY_ID
		{
			get
			{
				return this.mMID_ACCOUNT_DISPLAY_ID;
			}
			set
			{
				this.mMID_ACCOUNT_DISPLAY_ID = value;
				this.EntityState.FieldChange("MID_ACCOUNT_DISPLAY_ID");
			}
		}
		public virtual string MID_ACCOUNT_NAME
		{
			get
			{
				return this.mMID_ACCOUNT_NAME;
			}
			set
			{
				this.mMID_ACCOUNT_NAME = value;
				this.EntityState.FieldChange("MID_ACCOUNT_NAME");
			}
		}
		/// <summary>
		/// MID_ACCOUNT_PAR_ID is a plain int, so it cannot be null.
		/// </summary>
		public virtual int MID_ACCOUNT_PAR_ID
		{
			get
			{
				return this.mMID_ACCOUNT_PAR_ID;
			}
			set
			{
				this.mMID_ACCOUNT_PAR_ID = value;
				this.EntityState.FieldChange("MID_ACCOUNT_PAR_ID");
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
				// DELETE_FLAG is a string, and any value is stored and reported without
				// validation.
				this.EntityState.FieldChange("DELETE_FLAG");
			}
		}
		
			
	}
}
