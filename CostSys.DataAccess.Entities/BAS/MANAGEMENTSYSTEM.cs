/*
 * Maps rows of table BAS_MANAGEMENTSYSTEM onto a DataObject entity whose four setters each record
 * their column name through EntityState.FieldChange after storing the value.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class MANAGEMENTSYSTEM : DataObject,IMANAGEMENTSYSTEM
	{
		public static new FieldInfo id = new FieldInfo("BAS_MANAGEMENTSYSTEM", "ID");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_MANAGEMENTSYSTEM", "DELETE_FLAG");
		public static new FieldInfo display_id = new FieldInfo("BAS_MANAGEMENTSYSTEM", "DISPLAY_ID");
		public static new FieldInfo system_name = new FieldInfo("BAS_MANAGEMENTSYSTEM", "SYSTEM_NAME");

		
		/// <summary>
		/// ID is an int, so an unassigned entity reads 0 here until a value is set or loaded.
		/// </summary>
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
		public virtual string DISPLAY_ID
		{
			get
			{
				return this.mDISPLAY_ID;
			}
			set
			{
				this.mDISPLAY_ID = value;
				this.EntityState.FieldChange("DISPLAY_ID");
			}
		}
		public virtual string SYSTEM_NAME
		{
			get
			{
				return this.mSYSTEM_NAME;
			}
			set
			{
				this.mSYSTEM_NAME = value;
				// The column name passed must stay in step with the FieldInfo declared for
				// SYSTEM_NAME.
				this.EntityState.FieldChange("SYSTEM_NAME");
			}
		}
		
			
	}
}
