/*
 * Maps one row of table BAS_USER_DEFAULTOBJ: three integer columns, USER_ID, OBJ_ID and
 * COMPANY_ID. Each setter stores the value and reports the column name through
 * EntityState.FieldChange. The static constructor builds one FieldInfo per column for that table.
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
	public partial class USER_DEFAULTOBJ : global::Smark.Data.Mappings.DataObject, global::CostSys.DataAccess.Entities.BAS.IUSER_DEFAULTOBJ
	{
		public virtual int USER_ID
		{
			get { return this.mUSER_ID; }
			set
			{
				this.mUSER_ID = value;
				// Being an int, an unassigned USER_ID reads as 0 rather than null.
				EntityState.FieldChange("USER_ID");
			}
		}
		public virtual int OBJ_ID
		{
			get { return this.mOBJ_ID; }
			set
			{
				this.mOBJ_ID = value;
				EntityState.FieldChange("OBJ_ID");
			}
		}
		public virtual int COMPANY_ID
		{
			get { return this.mCOMPANY_ID; }
			set
			{
				this.mCOMPANY_ID = value;
				EntityState.FieldChange("COMPANY_ID");
			}
		}

	    /// <summary>
	    /// The three FieldInfo column strings match the three FieldChange strings exactly.
	    /// </summary>
	    static USER_DEFAULTOBJ()
	    {
	        user_id = new FieldInfo("BAS_USER_DEFAULTOBJ", "USER_ID");
	        obj_id = new FieldInfo("BAS_USER_DEFAULTOBJ", "OBJ_ID");
	        company_id = new FieldInfo("BAS_USER_DEFAULTOBJ", "COMPANY_ID");
	    }
	}
}
