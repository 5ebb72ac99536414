/*
 * Maps one row of table BAS_YT: an integer YT_ID, a display id and name as strings, a DELETE_FLAG
 * and operator fields. Each setter stores the value and then reports the column name through
 * EntityState.FieldChange. The static constructor binds FieldInfo objects to "BAS_YT". The static
 * member for YT_DISPLAY_ID is named display_id rather than yt_display_id.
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
	public partial class YT : global::Smark.Data.Mappings.DataObject, global::CostSys.DataAccess.Entities.BAS.IYT
	{
		public virtual int YT_ID
		{
			get { return this.mYT_ID; }
			set
			{
				this.mYT_ID = value;
				EntityState.FieldChange("YT_ID");
			}
		}
		public virtual string YT_DISPLAY_ID
		{
			get { return this.mYT_DISPLAY_ID; }
			set
			{
				this.mYT_DISPLAY_ID = value;
				// The reported string "YT_DISPLAY_ID" and the column string in the static
				// constructor match, even though the static member's name differs.
				EntityState.FieldChange("YT_DISPLAY_ID");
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
		public virtual string YT_NAME
		{
			get { return this.mYT_NAME; }
			set
			{
				this.mYT_NAME = value;
				EntityState.FieldChange("YT_NAME");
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

	    static YT()
	    {
	        yt_id = new FieldInfo("BAS_YT", "YT_ID");
	        // This member is named display_id, while YT_ACCOUNT uses yt_display_id for the same
	        // column name.
	        display_id = new FieldInfo("BAS_YT", "YT_DISPLAY_ID");
	        delete_flag = new FieldInfo("BAS_YT", "DELETE_FLAG");
	        yt_name = new FieldInfo("BAS_YT", "YT_NAME");
	        oper_id = new FieldInfo("BAS_YT", "OPER_ID");
	        oper_time = new FieldInfo("BAS_YT", "OPER_TIME");
	    }
	}
}
