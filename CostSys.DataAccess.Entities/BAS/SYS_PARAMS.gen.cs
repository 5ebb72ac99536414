/*
 * Maps one row of table BAS_SYS_PARAMS onto a mutable object holding a named parameter, its type
 * text, its value text and a description, plus operator fields. Each setter stores the value and
 * then passes the column name to EntityState.FieldChange. The static constructor runs once and
 * creates one FieldInfo per column, all bound to "BAS_SYS_PARAMS". Keep each property name, its
 * FieldChange string and its FieldInfo column string spelled the same.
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
	public partial class SYS_PARAMS : global::Smark.Data.Mappings.DataObject, global::CostSys.DataAccess.Entities.BAS.ISYS_PARAMS
	{
		public virtual int PARAM_ID
		{
			get { return this.mPARAM_ID; }
			set
			{
				this.mPARAM_ID = value;
				EntityState.FieldChange("PARAM_ID");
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
		public virtual string PARAM_NAME
		{
			get { return this.mPARAM_NAME; }
			set
			{
				this.mPARAM_NAME = value;
				EntityState.FieldChange("PARAM_NAME");
			}
		}
		public virtual string PARAM_TYPE
		{
			get { return this.mPARAM_TYPE; }
			set
			{
				this.mPARAM_TYPE = value;
				EntityState.FieldChange("PARAM_TYPE");
			}
		}
		/// <summary>
		/// The value is kept as a string whatever PARAM_TYPE contains; no parsing or conversion
		/// happens in this class, so callers must interpret it themselves.
		/// </summary>
		public virtual string PARAM_VALUE
		{
			get { return this.mPARAM_VALUE; }
			set
			{
				this.mPARAM_VALUE = value;
				EntityState.FieldChange("PARAM_VALUE");
			}
		}
		public virtual string PARAM_DESC
		{
			get { return this.mPARAM_DESC; }
			set
			{
				this.mPARAM_DESC = value;
				EntityState.FieldChange("PARAM_DESC");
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
		/// <summary>
		/// OPER_TIME is a string, not a DateTime, so its format is whatever the caller assigns.
		/// </summary>
		public virtual string OPER_TIME
		{
			get { return this.mOPER_TIME; }
			set
			{
				this.mOPER_TIME = value;
				EntityState.FieldChange("OPER_TIME");
			}
		}

        static SYS_PARAMS()
        {
            // Every table string here is "BAS_SYS_PARAMS"; the eight assignments match the eight
            // properties one for one.
            param_id = new FieldInfo("BAS_SYS_PARAMS", "PARAM_ID");
            delete_flag = new FieldInfo("BAS_SYS_PARAMS", "DELETE_FLAG");
            param_name = new FieldInfo("BAS_SYS_PARAMS", "PARAM_NAME");
            param_type = new FieldInfo("BAS_SYS_PARAMS", "PARAM_TYPE");
            param_value = new FieldInfo("BAS_SYS_PARAMS", "PARAM_VALUE");
            param_desc = new FieldInfo("BAS_SYS_PARAMS", "PARAM_DESC");
            oper_id = new FieldInfo("BAS_SYS_PARAMS", "OPER_ID");
            oper_time = new FieldInfo("BAS_SYS_PARAMS", "OPER_TIME");
        }
	}
}
