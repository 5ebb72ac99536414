/*
 * Maps rows of table BAS_MENU onto a DataObject entity. The static FieldInfo members name each
 * column of BAS_MENU. Each setter stores its value and then calls EntityState.FieldChange with the
 * column name, so assignments are tracked one column at a time.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class MENU : DataObject,IMENU
	{
		public static new FieldInfo menu_id = new FieldInfo("BAS_MENU", "MENU_ID");
		public static new FieldInfo menu_name = new FieldInfo("BAS_MENU", "MENU_NAME");
		public static new FieldInfo menu_par_id = new FieldInfo("BAS_MENU", "MENU_PAR_ID");
		public static new FieldInfo menu_img_index = new FieldInfo("BAS_MENU", "MENU_IMG_INDEX");
		public static new FieldInfo have_child = new FieldInfo("BAS_MENU", "HAVE_CHILD");
		public static new FieldInfo module_type = new FieldInfo("BAS_MENU", "MODULE_TYPE");

		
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
		public virtual string MENU_NAME
		{
			get
			{
				return this.mMENU_NAME;
			}
			set
			{
				this.mMENU_NAME = value;
				this.EntityState.FieldChange("MENU_NAME");
			}
		}
		/// <summary>
		/// MENU_PAR_ID is an int, not a nullable int, so it cannot carry null; whatever the column
		/// holds for a row must be an integer.
		/// </summary>
		public virtual int MENU_PAR_ID
		{
			get
			{
				return this.mMENU_PAR_ID;
			}
			set
			{
				this.mMENU_PAR_ID = value;
				this.EntityState.FieldChange("MENU_PAR_ID");
			}
		}
		public virtual string MENU_IMG_INDEX
		{
			get
			{
				return this.mMENU_IMG_INDEX;
			}
			set
			{
				this.mMENU_IMG_INDEX = value;
				this.EntityState.FieldChange("MENU_IMG_INDEX");
			}
		}
		/// <summary>
		/// HAVE_CHILD is held as a string rather than a bool, so any text is accepted and no check
		/// ties it to other rows.
		/// </summary>
		public virtual string HAVE_CHILD
		{
			get
			{
				return this.mHAVE_CHILD;
			}
			set
			{
				this.mHAVE_CHILD = value;
				this.EntityState.FieldChange("HAVE_CHILD");
			}
		}
		public virtual string MODULE_TYPE
		{
			get
			{
				return this.mMODULE_TYPE;
			}
			set
			{
				this.mMODULE_TYPE = value;
				// MODULE_TYPE, like the other string columns, accepts null without error.
				this.EntityState.FieldChange("MODULE_TYPE");
			}
		}
		
			
	}
}
