/*
 * Maps one row of table BAS_YT_ACCOUNT with thirteen columns. It repeats YT_ID, YT_DISPLAY_ID and
 * YT_NAME from BAS_YT and adds ACCOUNT_ID, OBJ_ID, three double amounts, REMARK and SOURCE_TYPE.
 * As elsewhere, each setter stores the value and then reports the column name to
 * EntityState.FieldChange. The static constructor builds one FieldInfo per column. Unlike the
 * other classes here, none of these properties is virtual, so a subclass cannot override them.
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
	public partial class YT_ACCOUNT : global::Smark.Data.Mappings.DataObject, global::CostSys.DataAccess.Entities.BAS.IYT_ACCOUNT
	{
		/// <summary>
		/// Not virtual, so a subclass cannot override this accessor; assignments always go through
		/// this setter and its FieldChange call.
		/// </summary>
		public int YT_ID
		{
			get { return this.mYT_ID; }
			set
			{
				this.mYT_ID = value;
				EntityState.FieldChange("YT_ID");
			}
		}
		public string DELETE_FLAG
		{
			get { return this.mDELETE_FLAG; }
			set
			{
				this.mDELETE_FLAG = value;
				EntityState.FieldChange("DELETE_FLAG");
			}
		}
		public string YT_DISPLAY_ID
		{
			get { return this.mYT_DISPLAY_ID; }
			set
			{
				this.mYT_DISPLAY_ID = value;
				EntityState.FieldChange("YT_DISPLAY_ID");
			}
		}
		public string YT_NAME
		{
			get { return this.mYT_NAME; }
			set
			{
				this.mYT_NAME = value;
				EntityState.FieldChange("YT_NAME");
			}
		}
		public int ACCOUNT_ID
		{
			get { return this.mACCOUNT_ID; }
			set
			{
				this.mACCOUNT_ID = value;
				EntityState.FieldChange("ACCOUNT_ID");
			}
		}
		public int OPER_ID
		{
			get { return this.mOPER_ID; }
			set
			{
				this.mOPER_ID = value;
				EntityState.FieldChange("OPER_ID");
			}
		}
		public string OPER_TIME
		{
			get { return this.mOPER_TIME; }
			set
			{
				this.mOPER_TIME = value;
				EntityState.FieldChange("OPER_TIME");
			}
		}
		public int OBJ_ID
		{
			get { return this.mOBJ_ID; }
			set
			{
				this.mOBJ_ID = value;
				EntityState.FieldChange("OBJ_ID");
			}
		}
		/// <summary>
		/// Amounts are double, that is binary floating point. For example, 0.1 + 0.2 evaluates to
		/// 0.30000000000000004, so compare amounts with a tolerance rather than with ==.
		/// </summary>
		public double COST_SUM
		{
			get { return this.mCOST_SUM; }
			set
			{
				this.mCOST_SUM = value;
				EntityState.FieldChange("COST_SUM");
			}
		}
		/// <summary>
		/// The setter records the assigned value as is; it does not derive CHANGE_SUM from COST_SUM
		/// or APPORTION_SUM.
		/// </summary>
		public double CHANGE_SUM
		{
			get { return this.mCHANGE_SUM; }
			set
			{
				this.mCHANGE_SUM = value;
				EntityState.FieldChange("CHANGE_SUM");
			}
		}
		public string REMARK
		{
			get { return this.mREMARK; }
			set
			{
				this.mREMARK = value;
				EntityState.FieldChange("REMARK");
			}
		}
		public string SOURCE_TYPE
		{
			get { return this.mSOURCE_TYPE; }
			set
			{
				this.mSOURCE_TYPE = value;
				EntityState.FieldChange("SOURCE_TYPE");
			}
		}
		/// <summary>
		/// APPORTION_SUM is stored and reported independently; no arithmetic links it to the other
		/// two amounts here.
		/// </summary>
		public double APPORTION_SUM
		{
			get { return this.mAPPORTION_SUM; }
			set
			{
				this.mAPPORTION_SUM = value;
				EntityState.FieldChange("APPORTION_SUM");
			}
		}

	    static YT_ACCOUNT()
	    {
	        // The thirteen assignments follow the property order, each pairing "BAS_YT_ACCOUNT"
	        // with the same column string the setter reports.
	        yt_id = new FieldInfo("BAS_YT_ACCOUNT", "YT_ID");
	        delete_flag = new FieldInfo("BAS_YT_ACCOUNT", "DELETE_FLAG");
	        yt_display_id = new FieldInfo("BAS_YT_ACCOUNT", "YT_DISPLAY_ID");
	        yt_name = new FieldInfo("BAS_YT_ACCOUNT", "YT_NAME");
	        account_id = new FieldInfo("BAS_YT_ACCOUNT", "ACCOUNT_ID");
	        oper_id = new FieldInfo("BAS_YT_ACCOUNT", "OPER_ID");
	        oper_time = new FieldInfo("BAS_YT_ACCOUNT", "OPER_TIME");
	        obj_id = new FieldInfo("BAS_YT_ACCOUNT", "OBJ_ID");
	        cost_sum = new FieldInfo("BAS_YT_ACCOUNT", "COST_SUM");
	        change_sum = new FieldInfo("BAS_YT_ACCOUNT", "CHANGE_SUM");
	        remark = new FieldInfo("BAS_YT_ACCOUNT", "REMARK");
	        source_type = new FieldInfo("BAS_YT_ACCOUNT", "SOURCE_TYPE");
	        apportion_sum = new FieldInfo("BAS_YT_ACCOUNT", "APPORTION_SUM");
	    }
	}
}
