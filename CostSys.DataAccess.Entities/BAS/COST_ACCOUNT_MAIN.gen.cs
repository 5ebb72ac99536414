/*
 * Maps one row of table BAS_COST_ACCOUNT_MAIN onto a mutable object. Every property setter stores
 * the value in its backing member first, then reports the property's name to
 * EntityState.FieldChange. The static constructor runs once, before the type is first used, and
 * binds one static FieldInfo per column to the same table name. Each column name therefore appears
 * three times: as the property name, as the FieldChange string and as the FieldInfo column string.
 * Rename all three together.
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
	public partial class COST_ACCOUNT_MAIN : global::Smark.Data.Mappings.DataObject, global::CostSys.DataAccess.Entities.BAS.ICOST_ACCOUNT_MAIN
	{
		public virtual int ACCOUNT_MAIN_ID
		{
			get { return this.mACCOUNT_MAIN_ID; }
			set
			{
				this.mACCOUNT_MAIN_ID = value;
				// The name is a literal string, so renaming the property does not change it; it
				// must keep matching "ACCOUNT_MAIN_ID" in the static constructor.
				EntityState.FieldChange("ACCOUNT_MAIN_ID");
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
		public virtual string ACCOUNT_MAIN_NAME
		{
			get { return this.mACCOUNT_MAIN_NAME; }
			set
			{
				this.mACCOUNT_MAIN_NAME = value;
				EntityState.FieldChange("ACCOUNT_MAIN_NAME");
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

	    static COST_ACCOUNT_MAIN()
	    {
	        account_main_id = new FieldInfo("BAS_COST_ACCOUNT_MAIN", "ACCOUNT_MAIN_ID");
	        delete_flag = new FieldInfo("BAS_COST_ACCOUNT_MAIN", "DELETE_FLAG");
	        account_main_name = new FieldInfo("BAS_COST_ACCOUNT_MAIN", "ACCOUNT_MAIN_NAME");
	        oper_id = new FieldInfo("BAS_COST_ACCOUNT_MAIN", "OPER_ID");
	        oper_time = new FieldInfo("BAS_COST_ACCOUNT_MAIN", "OPER_TIME");
	    }
	}
}
