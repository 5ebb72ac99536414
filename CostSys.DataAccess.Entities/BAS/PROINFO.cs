/*
 * Maps rows of table BAS_PROINFO onto a DataObject entity in which every column is a string. Each
 * setter stores its value and then reports the column name to EntityState.FieldChange.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class PROINFO : DataObject,IPROINFO
	{
		public static new FieldInfo code = new FieldInfo("BAS_PROINFO", "CODE");
		public static new FieldInfo name = new FieldInfo("BAS_PROINFO", "NAME");
		public static new FieldInfo pk_defdoc = new FieldInfo("BAS_PROINFO", "PK_DEFDOC");
		public static new FieldInfo pid = new FieldInfo("BAS_PROINFO", "PID");
		public static new FieldInfo obj_display_id = new FieldInfo("BAS_PROINFO", "OBJ_DISPLAY_ID");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_PROINFO", "DELETE_FLAG");

		
		/// <summary>
		/// CODE is text, so matching on it is an exact string comparison.
		/// </summary>
		public virtual string CODE
		{
			get
			{
				return this.mCODE;
			}
			set
			{
				this.mCODE = value;
				this.EntityState.FieldChange("CODE");
			}
		}
		public virtual string NAME
		{
			get
			{
				return this.mNAME;
			}
			set
			{
				this.mNAME = value;
				this.EntityState.FieldChange("NAME");
			}
		}
		public virtual string PK_DEFDOC
		{
			get
			{
				return this.mPK_DEFDOC;
			}
			set
			{
				this.mPK_DEFDOC = value;
				this.EntityState.FieldChange("PK_DEFDOC");
			}
		}
		/// <summary>
		/// PID is a string here, unlike the int ID columns of other entities in this namespace, so
		/// it cannot be compared to them without conversion.
		/// </summary>
		public virtual string PID
		{
			get
			{
				return this.mPID;
			}
			set
			{
				this.mPID = value;
				this.EntityState.FieldChange("PID");
			}
		}
		public virtual string OBJ_DISPLAY_ID
		{
			get
			{
				return this.mOBJ_DISPLAY_ID;
			}
			set
			{
				this.mOBJ_DISPLAY_ID = value;
				// OBJ_DISPLAY_ID is stored as given, without any check.
				this.EntityState.FieldChange("OBJ_DISPLAY_ID");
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
		
			
	}
}
