/*
 * Maps one row of table BAS_USER onto a mutable object with twelve columns: integer ids for the
 * user, company, department and operator, an integer PROJECT_ITEMS, and string fields including
 * login and password text. Each setter writes the backing member and then passes the column name
 * to EntityState.FieldChange, so every assignment is reported, even one that repeats the current
 * value. The static constructor runs once and creates a FieldInfo per column against "BAS_USER".
 * Keep each column spelled the same in the property, the FieldChange call and the FieldInfo.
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
	public partial class USER : global::Smark.Data.Mappings.DataObject, global::CostSys.DataAccess.Entities.BAS.IUSER
	{
		public virtual int USER_ID
		{
			get { return this.mUSER_ID; }
			set
			{
				this.mUSER_ID = value;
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
		public virtual string USER_NAME
		{
			get { return this.mUSER_NAME; }
			set
			{
				this.mUSER_NAME = value;
				EntityState.FieldChange("USER_NAME");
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
		public virtual int DEPT_ID
		{
			get { return this.mDEPT_ID; }
			set
			{
				this.mDEPT_ID = value;
				EntityState.FieldChange("DEPT_ID");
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
		/// <summary>
		/// Stored and returned exactly as assigned; the setter applies no transformation to the
		/// text.
		/// </summary>
		public virtual string PASSWORD
		{
			get { return this.mPASSWORD; }
			set
			{
				this.mPASSWORD = value;
				EntityState.FieldChange("PASSWORD");
			}
		}
		public virtual string LOGIN_NAME
		{
			get { return this.mLOGIN_NAME; }
			set
			{
				this.mLOGIN_NAME = value;
				EntityState.FieldChange("LOGIN_NAME");
			}
		}
		public virtual string USER_NO
		{
			get { return this.mUSER_NO; }
			set
			{
				this.mUSER_NO = value;
				EntityState.FieldChange("USER_NO");
			}
		}
		/// <summary>
		/// Declared as int, unlike the string code columns; assigning it reports "PROJECT_ITEMS"
		/// like any other field.
		/// </summary>
		public virtual int PROJECT_ITEMS
		{
			get { return this.mPROJECT_ITEMS; }
			set
			{
				this.mPROJECT_ITEMS = value;
				EntityState.FieldChange("PROJECT_ITEMS");
			}
		}
		/// <summary>
		/// ISLEAVE is a string, not a bool, so any text can be stored; this class does not restrict
		/// the allowed values.
		/// </summary>
		public virtual string ISLEAVE
		{
			get { return this.mISLEAVE; }
			set
			{
				this.mISLEAVE = value;
				EntityState.FieldChange("ISLEAVE");
			}
		}

	    static USER()
	    {
	        user_id = new FieldInfo("BAS_USER", "USER_ID");
	        delete_flag = new FieldInfo("BAS_USER", "DELETE_FLAG");
	        user_name = new FieldInfo("BAS_USER", "USER_NAME");
	        company_id = new FieldInfo("BAS_USER", "COMPANY_ID");
	        dept_id = new FieldInfo("BAS_USER", "DEPT_ID");
	        oper_id = new FieldInfo("BAS_USER", "OPER_ID");
	        oper_time = new FieldInfo("BAS_USER", "OPER_TIME");
	        password = new FieldInfo("BAS_USER", "PASSWORD");
	        // The order here differs from the property order (user_no comes before login_name).
	        // Each assignment is independent, so the order has no effect.
	        user_no = new FieldInfo("BAS_USER", "USER_NO");
	        login_name = new FieldInfo("BAS_USER", "LOGIN_NAME");
	        project_items = new FieldInfo("BAS_USER", "PROJECT_ITEMS");
	        isleave = new FieldInfo("BAS_USER", "ISLEAVE");
	    }
	}
}
