/*
 * Maps one row of the CONTRACT_DETAIL_HR table onto a serializable object that derives from
 * DataObject and implements IDETAIL_HR. Each property's getter returns its backing field. Each
 * setter stores the new value and then passes the column's name to EntityState.FieldChange, so the
 * object's change state records which columns were assigned. The static FieldInfo members pair the
 * same table name with each column name, which gives column handles that need no instance. A
 * property's name, its setter string and its FieldInfo column string all match, so renaming a
 * column means changing all three.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    [Serializable]
    public partial class DETAIL_HR : DataObject, IDETAIL_HR
    {
        #region  Fields mapping
		/// <summary>
		/// The setter stores the value first and then calls EntityState.FieldChange with the
		/// literal column name. The call has no condition, so assigning 5 to a property that
		/// already holds 5 still marks CONTRACT_DETAIL_ID as changed. The getter does nothing
		/// beyond returning the stored value.
		/// </summary>
		public virtual int CONTRACT_DETAIL_ID
        {
            get { return mCONTRACT_DETAIL_ID; }
            set 
            { 
                mCONTRACT_DETAIL_ID = value;
				EntityState.FieldChange("CONTRACT_DETAIL_ID");
            }
        }
		/// <summary>
		/// Kept separate from CONTRACT_INFO_ID further down. Both are ints and neither setter reads
		/// the other, so nothing here keeps the two values in step.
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
		public virtual string PARTNER_UNIT
        {
            get { return mPARTNER_UNIT; }
            set 
            { 
                mPARTNER_UNIT = value;
				EntityState.FieldChange("PARTNER_UNIT");
            }
        }
		public virtual string PARTNER_PERSON
        {
            get { return mPARTNER_PERSON; }
            set 
            { 
                mPARTNER_PERSON = value;
				EntityState.FieldChange("PARTNER_PERSON");
            }
        }
		public virtual string PARTNER_CARD_NO
        {
            get { return mPARTNER_CARD_NO; }
            set 
            { 
                mPARTNER_CARD_NO = value;
				EntityState.FieldChange("PARTNER_CARD_NO");
            }
        }
		public virtual string BANK_ACCOUNT
        {
            get { return mBANK_ACCOUNT; }
            set 
            { 
                mBANK_ACCOUNT = value;
				EntityState.FieldChange("BANK_ACCOUNT");
            }
        }
		public virtual string PAY_TYPE
        {
            get { return mPAY_TYPE; }
            set 
            { 
                mPAY_TYPE = value;
				EntityState.FieldChange("PAY_TYPE");
            }
        }
		/// <summary>
		/// Stored as a double, so amounts carry binary floating-point rounding. For example, 0.1
		/// plus 0.2 gives 0.30000000000000004, not 0.3. Compare such sums with a tolerance, or
		/// round them before showing them.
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
		/// Dates are held as strings. Neither this setter nor the PAY_DATE or OPER_TIME setter
		/// parses or checks the text, so any format, an empty string or null is stored and flagged
		/// as changed.
		/// </summary>
		public virtual string CONTRACT_DATE
        {
            get { return mCONTRACT_DATE; }
            set 
            { 
                mCONTRACT_DATE = value;
				EntityState.FieldChange("CONTRACT_DATE");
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
		/// <summary>
		/// Assigning this flag only updates the field and records DELETE_FLAG as changed; nothing
		/// in the setter removes or hides the row.
		/// </summary>
		public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set 
            { 
                mDELETE_FLAG = value;
				EntityState.FieldChange("DELETE_FLAG");
            }
        }
		public virtual string PARTNERB_UNIT
        {
            get { return mPARTNERB_UNIT; }
            set 
            { 
                mPARTNERB_UNIT = value;
				EntityState.FieldChange("PARTNERB_UNIT");
            }
        }
		public virtual string PAY_DATE
        {
            get { return mPAY_DATE; }
            set 
            { 
                mPAY_DATE = value;
				EntityState.FieldChange("PAY_DATE");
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
		public virtual int CONTRACT_INFO_ID
        {
            get { return mCONTRACT_INFO_ID; }
            set 
            { 
                mCONTRACT_INFO_ID = value;
				EntityState.FieldChange("CONTRACT_INFO_ID");
            }
        }
        #endregion
        
        /// <summary>
        /// There is one FieldInfo per mapped column. Each is built from the table name
        /// CONTRACT_DETAIL_HR, which differs from the class name, and from the same column string
        /// the matching setter passes to FieldChange. Being static and readonly, they are created
        /// once for the type and every instance shares them.
        /// </summary>
        public static readonly FieldInfo contract_detail_id = new FieldInfo("CONTRACT_DETAIL_HR","CONTRACT_DETAIL_ID");
        public static readonly FieldInfo contract_id = new FieldInfo("CONTRACT_DETAIL_HR","CONTRACT_ID");
        public static readonly FieldInfo obj_id = new FieldInfo("CONTRACT_DETAIL_HR","OBJ_ID");
        public static readonly FieldInfo company_id = new FieldInfo("CONTRACT_DETAIL_HR","COMPANY_ID");
        public static readonly FieldInfo partner_unit = new FieldInfo("CONTRACT_DETAIL_HR","PARTNER_UNIT");
        public static readonly FieldInfo partner_person = new FieldInfo("CONTRACT_DETAIL_HR","PARTNER_PERSON");
        public static readonly FieldInfo partner_card_no = new FieldInfo("CONTRACT_DETAIL_HR","PARTNER_CARD_NO");
        public static readonly FieldInfo bank_account = new FieldInfo("CONTRACT_DETAIL_HR","BANK_ACCOUNT");
        public static readonly FieldInfo pay_type = new FieldInfo("CONTRACT_DETAIL_HR","PAY_TYPE");
        public static readonly FieldInfo usable_sum = new FieldInfo("CONTRACT_DETAIL_HR","USABLE_SUM");
        public static readonly FieldInfo contract_date = new FieldInfo("CONTRACT_DETAIL_HR","CONTRACT_DATE");
        public static readonly FieldInfo oper_id = new FieldInfo("CONTRACT_DETAIL_HR","OPER_ID");
        public static readonly FieldInfo oper_time = new FieldInfo("CONTRACT_DETAIL_HR","OPER_TIME");
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_DETAIL_HR","DELETE_FLAG");
        public static readonly FieldInfo partnerb_unit = new FieldInfo("CONTRACT_DETAIL_HR","PARTNERB_UNIT");
        public static readonly FieldInfo pay_date = new FieldInfo("CONTRACT_DETAIL_HR","PAY_DATE");
        public static readonly FieldInfo remark = new FieldInfo("CONTRACT_DETAIL_HR","REMARK");
        public static readonly FieldInfo contract_info_id = new FieldInfo("CONTRACT_DETAIL_HR","CONTRACT_INFO_ID");
	}
}
