/*
 * Maps one row of table WARNING_ROLE_USER, which pairs a ROLE_ID with a USER_ID under its own ID,
 * plus DELETE_FLAG and operator fields. Each setter assigns its backing member and then passes the
 * column name to EntityState.FieldChange. The static constructor builds one FieldInfo per column
 * for this table.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using Smark.Data;
using Smark.Data.Mappings;
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier
// ReSharper disable ConvertPropertyToExpressionBody 

namespace CostSys.DataAccess.Entities.BAS
{
	[Serializable()]
	public partial class WARNING_ROLE_USER : global::Smark.Data.Mappings.DataObject, global::CostSys.DataAccess.Entities.BAS.IWARNING_ROLE_USER
	{
		public virtual int ID
		{
			get { return this.mID; }
			set
			{
				this.mID = value;
				EntityState.FieldChange("ID");
			}
		}
		public virtual int ROLE_ID
		{
			get { return this.mROLE_ID; }
			set
			{
				this.mROLE_ID = value;
				EntityState.FieldChange("ROLE_ID");
			}
		}
		public virtual int USER_ID
		{
			get { return this.mUSER_ID; }
			set
			{
				this.mUSER_ID = value;
				// USER_ID here uses the same column name as the key of BAS_USER; this class
				// performs no lookup against it.
				EntityState.FieldChange("USER_ID");
			}
		}
		public virtual string DELETE_FLAG
		{
			get { return this.mDELETE_FLAG; }
			set
			{
				this.mDELETE_FLAG = value;
				EntityState.FieldChange("DELETE_FLAG");
			}
		}
		public virtual int OPER_ID
		{
			get { return this.mOPER_ID; }
			set
			{
				this.mOPER_ID = value;
				EntityState.FieldChange("OPER_ID");
			}
		}
		public virtual string OPER_TIME
		{
			get { return this.mOPER_TIME; }
			set
			{
				this.mOPER_TIME = value;
				EntityState.FieldChange("OPER_TIME");
			}
		}

	    static WARNING_ROLE_USER()
	    {
	        // The six FieldInfo entries follow the property order and use "WARNING_ROLE_USER" as
	        // the table, without a BAS_ prefix.
	        id = new FieldInfo("WARNING_ROLE_USER", "ID");
	        role_id = new FieldInfo("WARNING_ROLE_USER", "ROLE_ID");
	        user_id = new FieldInfo("WARNING_ROLE_USER", "USER_ID");
	        delete_flag = new FieldInfo("WARNING_ROLE_USER", "DELETE_FLAG");
	        oper_id = new FieldInfo("WARNING_ROLE_USER", "OPER_ID");
	        oper_time = new FieldInfo("WARNING_ROLE_USER", "OPER_TIME");
	    }
	}
}
