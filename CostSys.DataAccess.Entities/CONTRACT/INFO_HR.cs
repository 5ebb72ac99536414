/*
 * Maps one row of the CONTRACT_INFO_HR table onto a serializable DataObject that implements
 * IINFO_HR. Every property pairs a getter over its backing field with a setter that stores the
 * value and then passes the column name to EntityState.FieldChange, so the change state gathers
 * the name of each column that was assigned. The static FieldInfo list at the end names the same
 * columns against the same table, for use without an instance. A property, its setter string and
 * its FieldInfo entry share one column name, and editing one without the others puts them out of
 * step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    [Serializable]
    public partial class INFO_HR : DataObject, IINFO_HR
    {
        #region  Fields mapping
		/// <summary>
		/// CONTRACT_ID is an int, while CONTRACT_DISPLAY_ID just below is a separate string column.
		/// The setters keep no link between them, so assigning one leaves the other, and its change
		/// record, untouched.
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
		public virtual string CONTRACT_DISPLAY_ID
        {
            get { return mCONTRACT_DISPLAY_ID; }
            set 
            { 
                mCONTRACT_DISPLAY_ID = value;
				EntityState.FieldChange("CONTRACT_DISPLAY_ID");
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
		/// The flag is a string rather than a bool, so the setter accepts any text, including null
		/// or an empty string. It records NO_CONTRACT_FLAG as changed whatever the value.
		/// </summary>
		public virtual string NO_CONTRACT_FLAG
        {
            get { return mNO_CONTRACT_FLAG; }
            set 
            { 
                mNO_CONTRACT_FLAG = value;
				EntityState.FieldChange("NO_CONTRACT_FLAG");
            }
        }
		public virtual string CONTRACT_NAME
        {
            get { return mCONTRACT_NAME; }
            set 
            { 
                mCONTRACT_NAME = value;
				EntityState.FieldChange("CONTRACT_NAME");
            }
        }
		public virtual string CONTRACT_TYPE
        {
            get { return mCONTRACT_TYPE; }
            set 
            { 
                mCONTRACT_TYPE = value;
				EntityState.FieldChange("CONTRACT_TYPE");
            }
        }
		public virtual string CONTRACT_SUB_TYPE
        {
            get { return mCONTRACT_SUB_TYPE; }
            set 
            { 
                mCONTRACT_SUB_TYPE = value;
				EntityState.FieldChange("CONTRACT_SUB_TYPE");
            }
        }
		public virtual string PARTNER_UNIT
        {
            get { return mPARTNER_UNIT; }
            set 
            { 
                mPARTNER_UNIT = value;
				EntityState.FieldChange("PARTNER_UNIT");
            }
        }
		public virtual string CONTRACT_DATE
        {
            get { return mCONTRACT_DATE; }
            set 
            { 
                mCONTRACT_DATE = value;
				EntityState.FieldChange("CONTRACT_DATE");
            }
        }
		/// <summary>
		/// The setter stores the double as given, with no rounding or range check, so negative or
		/// NaN values are kept and flagged as changed like any other.
		/// </summary>
		public virtual double USABLE_SUM
        {
            get { return mUSABLE_SUM; }
            set 
            { 
                mUSABLE_SUM = value;
				EntityState.FieldChange("USABLE_SUM");
            }
        }
		/// <summary>
		/// K2_FLAG and K2_TIME are set separately, and assigning one does not touch the other. A
		/// caller that wants both recorded as changed must assign both.
		/// </summary>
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
		public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set 
            { 
                mDELETE_FLAG = value;
				EntityState.FieldChange("DELETE_FLAG");
            }
        }
		/// <summary>
		/// EX1 and EX2 are free strings with the same store-then-record setter; nothing here limits
		/// what they hold.
		/// </summary>
		public virtual string EX1
        {
            get { return mEX1; }
            set 
            { 
                mEX1 = value;
				EntityState.FieldChange("EX1");
            }
        }
		public virtual string EX2
        {
            get { return mEX2; }
            set 
            { 
                mEX2 = value;
				EntityState.FieldChange("EX2");
            }
        }
        #endregion
        
        /// <summary>
        /// Each FieldInfo gets the table name CONTRACT_INFO_HR, not INFO_HR. A column string here
        /// that differs from the setter's string would name a different column from the one change
        /// tracking reports.
        /// </summary>
        public static readonly FieldInfo contract_id = new FieldInfo("CONTRACT_INFO_HR","CONTRACT_ID");
        public static readonly FieldInfo contract_display_id = new FieldInfo("CONTRACT_INFO_HR","CONTRACT_DISPLAY_ID");
        public static readonly FieldInfo obj_id = new FieldInfo("CONTRACT_INFO_HR","OBJ_ID");
        public static readonly FieldInfo company_id = new FieldInfo("CONTRACT_INFO_HR","COMPANY_ID");
        public static readonly FieldInfo no_contract_flag = new FieldInfo("CONTRACT_INFO_HR","NO_CONTRACT_FLAG");
        public static readonly FieldInfo contract_name = new FieldInfo("CONTRACT_INFO_HR","CONTRACT_NAME");
        public static readonly FieldInfo contract_type = new FieldInfo("CONTRACT_INFO_HR","CONTRACT_TYPE");
        public static readonly FieldInfo contract_sub_type = new FieldInfo("CONTRACT_INFO_HR","CONTRACT_SUB_TYPE");
        public static readonly FieldInfo partner_unit = new FieldInfo("CONTRACT_INFO_HR","PARTNER_UNIT");
        public static readonly FieldInfo contract_date = new FieldInfo("CONTRACT_INFO_HR","CONTRACT_DATE");
        public static readonly FieldInfo usable_sum = new FieldInfo("CONTRACT_INFO_HR","USABLE_SUM");
        public static readonly FieldInfo k2_flag = new FieldInfo("CONTRACT_INFO_HR","K2_FLAG");
        public static readonly FieldInfo k2_time = new FieldInfo("CONTRACT_INFO_HR","K2_TIME");
        public static readonly FieldInfo oper_id = new FieldInfo("CONTRACT_INFO_HR","OPER_ID");
        public static readonly FieldInfo oper_time = new FieldInfo("CONTRACT_INFO_HR","OPER_TIME");
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_INFO_HR","DELETE_FLAG");
        public static readonly FieldInfo ex1 = new FieldInfo("CONTRACT_INFO_HR","EX1");
        /// <summary>
        /// This is the last handle. The list keeps the same order as the properties above, with
        /// eighteen properties and eighteen handles, one for each.
        /// </summary>
        public static readonly FieldInfo ex2 = new FieldInfo("CONTRACT_INFO_HR","EX2");
	}
}
