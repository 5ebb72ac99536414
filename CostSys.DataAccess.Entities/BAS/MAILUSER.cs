/*
 * Maps rows of table BAS_MAILUSER onto a serializable DataObject entity. The static FieldInfo
 * members give table and column pairs for the seven columns. Each setter assigns its value and
 * then calls EntityState.FieldChange with the matching column name.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class MAILUSER : DataObject,IMAILUSER
	{
		public static new FieldInfo user_id = new FieldInfo("BAS_MAILUSER", "USER_ID");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_MAILUSER", "DELETE_FLAG");
		public static new FieldInfo user_name = new FieldInfo("BAS_MAILUSER", "USER_NAME");
		public static new FieldInfo obj_id = new FieldInfo("BAS_MAILUSER", "OBJ_ID");
		public static new FieldInfo dept = new FieldInfo("BAS_MAILUSER", "DEPT");
		public static new FieldInfo phone = new FieldInfo("BAS_MAILUSER", "PHONE");
		public static new FieldInfo e_mail = new FieldInfo("BAS_MAILUSER", "E_MAIL");

		
		public virtual int USER_ID
		{
			get
			{
				return this.mUSER_ID;
			}
			set
			{
				this.mUSER_ID = value;
				// FieldChange runs on every assignment, even when the new value equals the old
				// one, because the setter makes no comparison.
				this.EntityState.FieldChange("USER_ID");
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
		public virtual string USER_NAME
		{
			get
			{
				return this.mUSER_NAME;
			}
			set
			{
				this.mUSER_NAME = value;
				this.EntityState.FieldChange("USER_NAME");
			}
		}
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
		public virtual string DEPT
		{
			get
			{
				return this.mDEPT;
			}
			set
			{
				this.mDEPT = value;
				this.EntityState.FieldChange("DEPT");
			}
		}
		public virtual string PHONE
		{
			get
			{
				return this.mPHONE;
			}
			set
			{
				this.mPHONE = value;
				// PHONE, E_MAIL and DEPT are stored exactly as given; no format or length check is
				// made before the change is recorded.
				this.EntityState.FieldChange("PHONE");
			}
		}
		public virtual string E_MAIL
		{
			get
			{
				return this.mE_MAIL;
			}
			set
			{
				this.mE_MAIL = value;
				// Store first, then report, so the entity state never records E_MAIL as set while
				// the old value is still held.
				this.EntityState.FieldChange("E_MAIL");
			}
		}
		
			
	}
}
