/*
 * Maps one row of the CONTRACT_WITHHOLD table onto a serializable DataObject that implements
 * IWITHHOLD. Each of the sixteen properties returns its backing field on read. On write, it stores
 * the value and then passes the column name to EntityState.FieldChange, so the change state
 * records that column. Sixteen static FieldInfo handles follow, each pairing the table name with
 * one column name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    [Serializable]
    public partial class WITHHOLD : DataObject, IWITHHOLD
    {
        #region  Fields mapping
		/// <summary>
		/// WITHHOLD_ID is an int, and WITHHOLD_DISPLAY_ID below is a separate string; each setter
		/// flags only its own column.
		/// </summary>
		public virtual int WITHHOLD_ID
        {
            get { return mWITHHOLD_ID; }
            set 
            { 
                mWITHHOLD_ID = value;
				EntityState.FieldChange("WITHHOLD_ID");
            }
        }
		public virtual string WITHHOLD_DISPLAY_ID
        {
            get { return mWITHHOLD_DISPLAY_ID; }
            set 
            { 
                mWITHHOLD_DISPLAY_ID = value;
				EntityState.FieldChange("WITHHOLD_DISPLAY_ID");
            }
        }
		public virtual int OBJ_ID
        {
            get { return mOBJ_ID; }
            set 
            { 
                mOBJ_ID = value;
				EntityState.FieldChange("OBJ_ID");
            }
        }
		public virtual int COMPANY_ID
        {
            get { return mCOMPANY_ID; }
            set 
            { 
                mCOMPANY_ID = value;
				EntityState.FieldChange("COMPANY_ID");
            }
        }
		/// <summary>
		/// CONTRACT_ID is a plain int. The setter does not check it against any contract row, so 0
		/// or a key that matches nothing is stored as given.
		/// </summary>
		public virtual int CONTRACT_ID
        {
            get { return mCONTRACT_ID; }
            set 
            { 
                mCONTRACT_ID = value;
				EntityState.FieldChange("CONTRACT_ID");
            }
        }
		public virtual string WITHHOLD_TYPE
        {
            get { return mWITHHOLD_TYPE; }
            set 
            { 
                mWITHHOLD_TYPE = value;
				EntityState.FieldChange("WITHHOLD_TYPE");
            }
        }
		/// <summary>
		/// WITHHOLD_SUM is a double stored without rounding or a sign check. Floating-point error
		/// can build up, as in 0.1 + 0.2 giving 0.30000000000000004, so compare totals with a
		/// tolerance.
		/// </summary>
		public virtual double WITHHOLD_SUM
        {
            get { return mWITHHOLD_SUM; }
            set 
            { 
                mWITHHOLD_SUM = value;
				EntityState.FieldChange("WITHHOLD_SUM");
            }
        }
		public virtual string REMARK
        {
            get { return mREMARK; }
            set 
            { 
                mREMARK = value;
				EntityState.FieldChange("REMARK");
            }
        }
		public virtual string K2_FLAG
        {
            get { return mK2_FLAG; }
            set 
            { 
                mK2_FLAG = value;
				EntityState.FieldChange("K2_FLAG");
            }
        }
		public virtual string K2_TIME
        {
            get { return mK2_TIME; }
            set 
            { 
                mK2_TIME = value;
				EntityState.FieldChange("K2_TIME");
            }
        }
		public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set 
            { 
                mDELETE_FLAG = value;
				EntityState.FieldChange("DELETE_FLAG");
            }
        }
		public virtual int OPER_ID
        {
            get { return mOPER_ID; }
            set 
            { 
                mOPER_ID = value;
				EntityState.FieldChange("OPER_ID");
            }
        }
		public virtual string OPER_TIME
        {
            get { return mOPER_TIME; }
            set 
            { 
                mOPER_TIME = value;
				EntityState.FieldChange("OPER_TIME");
            }
        }
		public virtual string HTKQ_TYPE
        {
            get { return mHTKQ_TYPE; }
            set 
            { 
                mHTKQ_TYPE = value;
				EntityState.FieldChange("HTKQ_TYPE");
            }
        }
		/// <summary>
		/// PROCESSID is held as a string, not a number, so callers pass its text form; the setter
		/// does no trimming or format check.
		/// </summary>
		public virtual string PROCESSID
        {
            get { return mPROCESSID; }
            set 
            { 
                mPROCESSID = value;
				EntityState.FieldChange("PROCESSID");
            }
        }
		/// <summary>
		/// SOURCE is free text; null and empty strings are both stored and flagged as changed.
		/// </summary>
		public virtual string SOURCE
        {
            get { return mSOURCE; }
            set 
            { 
                mSOURCE = value;
				EntityState.FieldChange("SOURCE");
            }
        }
        #endregion
        
        /// <summary>
        /// The handles are built once for the type, as static readonly values. Each column string
        /// repeats the one its setter passes to FieldChange; if the two differed, a query handle
        /// and the tracked change would name different columns.
        /// </summary>
        public static readonly FieldInfo withhold_id = new FieldInfo("CONTRACT_WITHHOLD","WITHHOLD_ID");
        public static readonly FieldInfo withhold_display_id = new FieldInfo("CONTRACT_WITHHOLD","WITHHOLD_DISPLAY_ID");
        public static readonly FieldInfo obj_id = new FieldInfo("CONTRACT_WITHHOLD","OBJ_ID");
        public static readonly FieldInfo company_id = new FieldInfo("CONTRACT_WITHHOLD","COMPANY_ID");
        public static readonly FieldInfo contract_id = new FieldInfo("CONTRACT_WITHHOLD","CONTRACT_ID");
        public static readonly FieldInfo withhold_type = new FieldInfo("CONTRACT_WITHHOLD","WITHHOLD_TYPE");
        public static readonly FieldInfo withhold_sum = new FieldInfo("CONTRACT_WITHHOLD","WITHHOLD_SUM");
        public static readonly FieldInfo remark = new FieldInfo("CONTRACT_WITHHOLD","REMARK");
        public static readonly FieldInfo k2_flag = new FieldInfo("CONTRACT_WITHHOLD","K2_FLAG");
        public static readonly FieldInfo k2_time = new FieldInfo("CONTRACT_WITHHOLD","K2_TIME");
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_WITHHOLD","DELETE_FLAG");
        public static readonly FieldInfo oper_id = new FieldInfo("CONTRACT_WITHHOLD","OPER_ID");
        public static readonly FieldInfo oper_time = new FieldInfo("CONTRACT_WITHHOLD","OPER_TIME");
        public static readonly FieldInfo htkq_type = new FieldInfo("CONTRACT_WITHHOLD","HTKQ_TYPE");
        public static readonly FieldInfo processid = new FieldInfo("CONTRACT_WITHHOLD","PROCESSID");
        /// <summary>
        /// source ends the list. Adding a column means adding a property with its FieldChange
        /// string and a matching handle here.
        /// </summary>
        public static readonly FieldInfo source = new FieldInfo("CONTRACT_WITHHOLD","SOURCE");
	}
}
