/*
 * Maps one row of the CONTRACT_WEEKPLAN_OUTCOME table onto a serializable DataObject that
 * implements IWEEKPLAN_OUTCOME. Each setter writes its backing field and then reports the column
 * name to EntityState.FieldChange, while each getter just returns the field. Static FieldInfo
 * handles, built from the table name and the column name, match the fourteen properties one for
 * one and in the same order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    [Serializable]
    public partial class WEEKPLAN_OUTCOME : DataObject, IWEEKPLAN_OUTCOME
    {
        #region  Fields mapping
		/// <summary>
		/// GLIDE_NO is an int with no increment or uniqueness logic in the setter; any value,
		/// including zero or a negative, is stored and recorded as changed.
		/// </summary>
		public virtual int GLIDE_NO
        {
            get { return mGLIDE_NO; }
            set 
            { 
                mGLIDE_NO = value;
				EntityState.FieldChange("GLIDE_NO");
            }
        }
		public virtual int WEEKPLAN_ID
        {
            get { return mWEEKPLAN_ID; }
            set 
            { 
                mWEEKPLAN_ID = value;
				EntityState.FieldChange("WEEKPLAN_ID");
            }
        }
		public virtual string CONTRACT_REQUEST_FLAG
        {
            get { return mCONTRACT_REQUEST_FLAG; }
            set 
            { 
                mCONTRACT_REQUEST_FLAG = value;
				EntityState.FieldChange("CONTRACT_REQUEST_FLAG");
            }
        }
		/// <summary>
		/// REQUESTPAY_ID (an int) and REQUESTPAY_DISPLAY_ID (a string) are two columns with
		/// separate setters; setting the int neither fills in nor flags the string.
		/// </summary>
		public virtual int REQUESTPAY_ID
        {
            get { return mREQUESTPAY_ID; }
            set 
            { 
                mREQUESTPAY_ID = value;
				EntityState.FieldChange("REQUESTPAY_ID");
            }
        }
		public virtual string REQUESTPAY_DISPLAY_ID
        {
            get { return mREQUESTPAY_DISPLAY_ID; }
            set 
            { 
                mREQUESTPAY_DISPLAY_ID = value;
				EntityState.FieldChange("REQUESTPAY_DISPLAY_ID");
            }
        }
		public virtual string CHECK_DATE
        {
            get { return mCHECK_DATE; }
            set 
            { 
                mCHECK_DATE = value;
				EntityState.FieldChange("CHECK_DATE");
            }
        }
		/// <summary>
		/// The row keeps COMPANY_NAME as text rather than as a key, so it holds whatever string was
		/// assigned; nothing here looks it up or checks it.
		/// </summary>
		public virtual string COMPANY_NAME
        {
            get { return mCOMPANY_NAME; }
            set 
            { 
                mCOMPANY_NAME = value;
				EntityState.FieldChange("COMPANY_NAME");
            }
        }
		public virtual string PAY_REMARK
        {
            get { return mPAY_REMARK; }
            set 
            { 
                mPAY_REMARK = value;
				EntityState.FieldChange("PAY_REMARK");
            }
        }
		/// <summary>
		/// PAY_SUM is a double with no rounding, so summing several rows carries floating-point
		/// error; for example, 0.1 + 0.2 yields 0.30000000000000004.
		/// </summary>
		public virtual double PAY_SUM
        {
            get { return mPAY_SUM; }
            set 
            { 
                mPAY_SUM = value;
				EntityState.FieldChange("PAY_SUM");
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
		/// REMARK is a second text column, independent of PAY_REMARK; each setter flags only its
		/// own column name.
		/// </summary>
		public virtual string REMARK
        {
            get { return mREMARK; }
            set 
            { 
                mREMARK = value;
				EntityState.FieldChange("REMARK");
            }
        }
		public virtual string SZ_NAME
        {
            get { return mSZ_NAME; }
            set 
            { 
                mSZ_NAME = value;
				EntityState.FieldChange("SZ_NAME");
            }
        }
		public virtual string SUPPLY_TYPE
        {
            get { return mSUPPLY_TYPE; }
            set 
            { 
                mSUPPLY_TYPE = value;
				EntityState.FieldChange("SUPPLY_TYPE");
            }
        }
		public virtual string PLAN_TYPE
        {
            get { return mPLAN_TYPE; }
            set 
            { 
                mPLAN_TYPE = value;
				EntityState.FieldChange("PLAN_TYPE");
            }
        }
        #endregion
        
        /// <summary>
        /// The handles are keyed to the table CONTRACT_WEEKPLAN_OUTCOME, and their column strings
        /// must stay equal to those the setters pass to FieldChange.
        /// </summary>
        public static readonly FieldInfo glide_no = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","GLIDE_NO");
        public static readonly FieldInfo weekplan_id = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","WEEKPLAN_ID");
        public static readonly FieldInfo contract_request_flag = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","CONTRACT_REQUEST_FLAG");
        public static readonly FieldInfo requestpay_id = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","REQUESTPAY_ID");
        public static readonly FieldInfo requestpay_display_id = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","REQUESTPAY_DISPLAY_ID");
        public static readonly FieldInfo check_date = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","CHECK_DATE");
        public static readonly FieldInfo company_name = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","COMPANY_NAME");
        public static readonly FieldInfo pay_remark = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","PAY_REMARK");
        public static readonly FieldInfo pay_sum = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","PAY_SUM");
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","DELETE_FLAG");
        public static readonly FieldInfo remark = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","REMARK");
        public static readonly FieldInfo sz_name = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","SZ_NAME");
        public static readonly FieldInfo supply_type = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","SUPPLY_TYPE");
        /// <summary>
        /// plan_type closes the list. A new property needs both a setter string and a handle here
        /// with the same column name.
        /// </summary>
        public static readonly FieldInfo plan_type = new FieldInfo("CONTRACT_WEEKPLAN_OUTCOME","PLAN_TYPE");
	}
}
