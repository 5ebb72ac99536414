/*
 * Maps rows of the CONTRACT_REQUESTPAY_DETAIL_HR table onto objects. The static constructor builds
 * one FieldInfo per column for that table, and each property setter stores its value and then
 * passes the column name to EntityState.FieldChange. The row carries two separate request
 * identifiers, REQUESTPAY_ID and CONTRACT_REQUESTPAY_ID, plus payee details, an amount and
 * operator data. All values are stored independently, so keeping related columns in step is up to
 * the caller.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// CONTRACT_REQUESTPAY_DETAIL_HR object.
    /// </summary>
    [Serializable]
    public partial class REQUESTPAY_DETAIL_HR : DataObject, IREQUESTPAY_DETAIL_HR
    {
        #region Constructors

        /// <summary>
        /// Runs once, before the type is first used. Each column string here must equal the name
        /// its setter reports.
        /// </summary>
        static REQUESTPAY_DETAIL_HR()
        {

            requestpay_detail_id = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "REQUESTPAY_DETAIL_ID");
            requestpay_id = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "REQUESTPAY_ID");
            partnerb_unit = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "PARTNERB_UNIT");
            partnerb_card_no = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "PARTNERB_CARD_NO");
            bank_accountb = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "BANK_ACCOUNTB");
            real_sum = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "REAL_SUM");
            remark = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "REMARK");
            oper_id = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "OPER_ID");
            oper_time = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "OPER_TIME");
            delete_flag = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "DELETE_FLAG");
            pay_date = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "PAY_DATE");
            info_hr_detail_id = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "INFO_HR_DETAIL_ID");

            // contract_requestpay_id binds a column distinct from requestpay_id, although it
            // follows the same pattern as the descriptors above.
            contract_requestpay_id = new FieldInfo("CONTRACT_REQUESTPAY_DETAIL_HR", "CONTRACT_REQUESTPAY_ID");
        }

        /// <summary>
        /// Adds no setup, so no column is reported as changed until its setter runs.
        /// </summary>
        public REQUESTPAY_DETAIL_HR()
        {
        }

        #endregion

        #region Public Properties


        /// <summary>
        /// Every setter here stores the value first and then calls FieldChange unconditionally, so
        /// re-assigning an equal value still reports the column.
        /// </summary>
        public virtual int REQUESTPAY_DETAIL_ID
        {
            get { return mREQUESTPAY_DETAIL_ID; }
            set
            {
                mREQUESTPAY_DETAIL_ID = value;

                EntityState.FieldChange("REQUESTPAY_DETAIL_ID");
            }
        }

        /// <summary>
        /// REQUESTPAY_ID is independent of CONTRACT_REQUESTPAY_ID; setting one never updates the
        /// other, so both must be assigned explicitly when both are needed.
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

        public virtual string PARTNERB_UNIT
        {
            get { return mPARTNERB_UNIT; }
            set
            {
                mPARTNERB_UNIT = value;

                EntityState.FieldChange("PARTNERB_UNIT");
            }
        }

        /// <summary>
        /// PARTNERB_CARD_NO and BANK_ACCOUNTB are strings, so text such as "0012" keeps its leading
        /// zeros, which an int column would drop. No format or length check is made.
        /// </summary>
        public virtual string PARTNERB_CARD_NO
        {
            get { return mPARTNERB_CARD_NO; }
            set
            {
                mPARTNERB_CARD_NO = value;

                EntityState.FieldChange("PARTNERB_CARD_NO");
            }
        }

        public virtual string BANK_ACCOUNTB
        {
            get { return mBANK_ACCOUNTB; }
            set
            {
                mBANK_ACCOUNTB = value;

                EntityState.FieldChange("BANK_ACCOUNTB");
            }
        }

        /// <summary>
        /// REAL_SUM accepts any double, including negatives and NaN, and nothing here derives it
        /// from other values.
        /// </summary>
        public virtual double REAL_SUM
        {
            get { return mREAL_SUM; }
            set
            {
                mREAL_SUM = value;

                EntityState.FieldChange("REAL_SUM");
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
        /// PAY_DATE is stored as unparsed text, so its format is whatever the caller supplies.
        /// </summary>
        public virtual string PAY_DATE
        {
            get { return mPAY_DATE; }
            set
            {
                mPAY_DATE = value;

                EntityState.FieldChange("PAY_DATE");
            }
        }

        /// <summary>
        /// INFO_HR_DETAIL_ID is a plain int with no check that it refers to an existing row; 0 is
        /// stored like any other value.
        /// </summary>
        public virtual int INFO_HR_DETAIL_ID
        {
            get { return mINFO_HR_DETAIL_ID; }
            set
            {
                mINFO_HR_DETAIL_ID = value;

                EntityState.FieldChange("INFO_HR_DETAIL_ID");
            }
        }

        /// <summary>
        /// The last property follows the same store-then-report order, and its reported name
        /// matches the column bound to contract_requestpay_id.
        /// </summary>
        public virtual int CONTRACT_REQUESTPAY_ID
        {
            get { return mCONTRACT_REQUESTPAY_ID; }
            set
            {
                mCONTRACT_REQUESTPAY_ID = value;

                EntityState.FieldChange("CONTRACT_REQUESTPAY_ID");
            }
        }

        #endregion
    }
}
