/*
 * Maps one row of the CONTRACT_WEEKPLAN_URGENT table onto a serializable DataObject that
 * implements IWEEKPLAN_URGENT. All nine properties follow one pattern: the setter stores the value
 * and then passes the column name to EntityState.FieldChange so the change is recorded, and the
 * getter returns the stored value. Nine static FieldInfo handles, in the same order, name those
 * columns against that table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    [Serializable]
    public partial class WEEKPLAN_URGENT : DataObject, IWEEKPLAN_URGENT
    {
        #region  Fields mapping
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
		/// <summary>
		/// PAY_ID is an int column and PAY_DISPLAY_ID is a string column, and the two are set
		/// separately; neither setter updates or flags the other.
		/// </summary>
		public virtual int PAY_ID
        {
            get { return mPAY_ID; }
            set 
            { 
                mPAY_ID = value;
				EntityState.FieldChange("PAY_ID");
            }
        }
		public virtual string PAY_DISPLAY_ID
        {
            get { return mPAY_DISPLAY_ID; }
            set 
            { 
                mPAY_DISPLAY_ID = value;
				EntityState.FieldChange("PAY_DISPLAY_ID");
            }
        }
		/// <summary>
		/// CHECK_DATE is a string that is never parsed, so the stored text is exactly what was
		/// assigned, including null or an empty string.
		/// </summary>
		public virtual string CHECK_DATE
        {
            get { return mCHECK_DATE; }
            set 
            { 
                mCHECK_DATE = value;
				EntityState.FieldChange("CHECK_DATE");
            }
        }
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
		/// PAY_SUM is a double; the setter accepts any value, negatives included, and applies no
		/// rounding.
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
        #endregion
        
        /// <summary>
        /// Each handle names the table CONTRACT_WEEKPLAN_URGENT and the same column string the
        /// matching setter reports, which keeps query columns and tracked changes aligned.
        /// </summary>
        public static readonly FieldInfo glide_no = new FieldInfo("CONTRACT_WEEKPLAN_URGENT","GLIDE_NO");
        public static readonly FieldInfo weekplan_id = new FieldInfo("CONTRACT_WEEKPLAN_URGENT","WEEKPLAN_ID");
        public static readonly FieldInfo pay_id = new FieldInfo("CONTRACT_WEEKPLAN_URGENT","PAY_ID");
        public static readonly FieldInfo pay_display_id = new FieldInfo("CONTRACT_WEEKPLAN_URGENT","PAY_DISPLAY_ID");
        public static readonly FieldInfo check_date = new FieldInfo("CONTRACT_WEEKPLAN_URGENT","CHECK_DATE");
        public static readonly FieldInfo company_name = new FieldInfo("CONTRACT_WEEKPLAN_URGENT","COMPANY_NAME");
        public static readonly FieldInfo pay_remark = new FieldInfo("CONTRACT_WEEKPLAN_URGENT","PAY_REMARK");
        public static readonly FieldInfo pay_sum = new FieldInfo("CONTRACT_WEEKPLAN_URGENT","PAY_SUM");
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_WEEKPLAN_URGENT","DELETE_FLAG");
	}
}
