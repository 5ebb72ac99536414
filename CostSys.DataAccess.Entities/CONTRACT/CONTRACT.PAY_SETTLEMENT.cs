/*
 * Describes one row of the CONTRACT_PAY_SETTLEMENT table as a Smark.Data entity. The static
 * constructor builds one FieldInfo per column from the table and column names. Each property
 * setter stores the value in its backing field and then reports the column name to
 * EntityState.FieldChange, so that change tracking knows which columns were set.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// CONTRACT_PAY_SETTLEMENT object.
    /// </summary>
    [Serializable]
    public partial class PAY_SETTLEMENT : DataObject, IPAY_SETTLEMENT
    {
        #region Constructors

        /// <summary>
        /// Runs once, before the type is first used, so every FieldInfo exists before any query can
        /// refer to it.
        /// </summary>
        static PAY_SETTLEMENT()
        {

            settlement_id = new FieldInfo("CONTRACT_PAY_SETTLEMENT", "SETTLEMENT_ID");
            settlement_display_id = new FieldInfo("CONTRACT_PAY_SETTLEMENT", "SETTLEMENT_DISPLAY_ID");
            requestpay_id = new FieldInfo("CONTRACT_PAY_SETTLEMENT", "REQUESTPAY_ID");
            ncc_status = new FieldInfo("CONTRACT_PAY_SETTLEMENT", "NCC_STATUS");
            parmal_money = new FieldInfo("CONTRACT_PAY_SETTLEMENT", "PARMAL_MONEY");
            bill_maker = new FieldInfo("CONTRACT_PAY_SETTLEMENT", "BILL_MAKER");
            oper_time = new FieldInfo("CONTRACT_PAY_SETTLEMENT", "OPER_TIME");
            delete_flag = new FieldInfo("CONTRACT_PAY_SETTLEMENT", "DELETE_FLAG");

        }

        /// <summary>
        /// Adds nothing beyond base DataObject construction; values come only through the setters.
        /// </summary>
        public PAY_SETTLEMENT()
        {
        }

        #endregion

        #region Public Properties


        public virtual string SETTLEMENT_ID
        {
            get { return mSETTLEMENT_ID; }
            set
            {
                mSETTLEMENT_ID = value;

                // Runs after assignment even when the value is unchanged. The string must match
                // the column name in the static constructor, so a rename must change both.
                EntityState.FieldChange("SETTLEMENT_ID");
            }
        }

        public virtual string SETTLEMENT_DISPLAY_ID
        {
            get { return mSETTLEMENT_DISPLAY_ID; }
            set
            {
                mSETTLEMENT_DISPLAY_ID = value;

                EntityState.FieldChange("SETTLEMENT_DISPLAY_ID");
            }
        }

        /// <summary>
        /// Held as int, unlike the string identifiers above.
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

        public virtual string NCC_STATUS
        {
            get { return mNCC_STATUS; }
            set
            {
                mNCC_STATUS = value;

                EntityState.FieldChange("NCC_STATUS");
            }
        }

        /// <summary>
        /// Stored as double, so fractional amounts are binary approximations.
        /// </summary>
        public virtual double PARMAL_MONEY
        {
            get { return mPARMAL_MONEY; }
            set
            {
                mPARMAL_MONEY = value;

                EntityState.FieldChange("PARMAL_MONEY");
            }
        }

        public virtual string BILL_MAKER
        {
            get { return mBILL_MAKER; }
            set
            {
                mBILL_MAKER = value;

                EntityState.FieldChange("BILL_MAKER");
            }
        }

        /// <summary>
        /// A string, not DateTime, so the setter accepts any text without checking its format.
        /// </summary>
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
        /// Setting this only records the change; nothing here removes a row.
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

        #endregion
    }
}
