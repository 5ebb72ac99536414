using System;
using System.Xml.Serialization;
using CostSys.DataAccess.Entities.HOUSES;

namespace CostSys.DataAccess.Entities.HOUSES
{
    /// <summary>
    /// HOUSES_RECEIPT
    /// </summary>
    [Serializable]
    public partial class RECEIPT : Smark.Data.Mappings.DataObject, CostSys.DataAccess.Entities.HOUSES.IRECEIPT
    {
        public RECEIPT() : base() { }
        #region Basic Properties

        ///<summary>
        ///回款编号
        ///</summary>
        public virtual int RECEIPT_ID
        {
            get { return mRECEIPT_ID; }
            set { mRECEIPT_ID = value; EntityState.FieldChange("RECEIPT_ID"); }
        }
        ///<summary>
        ///合同标识
        ///</summary>
        public virtual int SIGN_ID
        {
            get { return mSIGN_ID; }
            set { mSIGN_ID = value; EntityState.FieldChange("SIGN_ID"); }
        }
        ///<summary>
        ///回款类型
        ///		|定金
        ///		|首付款
        ///		|按揭款
        ///		|尾款
        ///</summary>
        public virtual string RECEIVE_TYPE
        {
            get { return mRECEIVE_TYPE; }
            set { mRECEIVE_TYPE = value; EntityState.FieldChange("RECEIVE_TYPE"); }
        }
        ///<summary>
        ///定金
        ///</summary>
        public virtual double DEPOSIT_FEE
        {
            get { return mDEPOSIT_FEE; }
            set { mDEPOSIT_FEE = value; EntityState.FieldChange("DEPOSIT_FEE"); }
        }
        ///<summary>
        ///首付款
        ///</summary>
        public virtual double FIRST_PAYMENT_FEE
        {
            get { return mFIRST_PAYMENT_FEE; }
            set { mFIRST_PAYMENT_FEE = value; EntityState.FieldChange("FIRST_PAYMENT_FEE"); }
        }
        ///<summary>
        ///按揭款
        ///</summary>
        public virtual double MORTGAGE_FEE
        {
            get { return mMORTGAGE_FEE; }
            set { mMORTGAGE_FEE = value; EntityState.FieldChange("MORTGAGE_FEE"); }
        }
        ///<summary>
        ///尾款
        ///</summary>
        public virtual double TAIL_FEE
        {
            get { return mTAIL_FEE; }
            set { mTAIL_FEE = value; EntityState.FieldChange("TAIL_FEE"); }
        }
        ///<summary>
        ///应回款金额
        ///</summary>
        public virtual double RECEIVABLE_FEE
        {
            get { return mRECEIVABLE_FEE; }
            set { mRECEIVABLE_FEE = value; EntityState.FieldChange("RECEIVABLE_FEE"); }
        }
        ///<summary>
        ///实回款金额
        ///</summary>
        public virtual double REAL_FEE
        {
            get { return mREAL_FEE; }
            set { mREAL_FEE = value; EntityState.FieldChange("REAL_FEE"); }
        }
        ///<summary>
        ///0		有效
        ///1		删除
        ///</summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set { mDELETE_FLAG = value; EntityState.FieldChange("DELETE_FLAG"); }
        }
        ///<summary>
        ///操作员标识
        ///</summary>
        public virtual int OPER_ID
        {
            get { return mOPER_ID; }
            set { mOPER_ID = value; EntityState.FieldChange("OPER_ID"); }
        }
        ///<summary>
        ///最后操作标识
        ///</summary>
        public virtual string OPER_TIME
        {
            get { return mOPER_TIME; }
            set { mOPER_TIME = value; EntityState.FieldChange("OPER_TIME"); }
        }
        #endregion

        #region Private Fields
        // Field RECEIPT_ID:回款编号
        private int mRECEIPT_ID;
        // Field SIGN_ID:合同标识
        private int mSIGN_ID;
        // Field RECEIVE_TYPE:回款类型
        //		|定金
        //		|首付款
        //		|按揭款
        //		|尾款
        private string mRECEIVE_TYPE;
        // Field DEPOSIT_FEE:定金
        private double mDEPOSIT_FEE;
        // Field FIRST_PAYMENT_FEE:首付款
        private double mFIRST_PAYMENT_FEE;
        // Field MORTGAGE_FEE:按揭款
        private double mMORTGAGE_FEE;
        // Field TAIL_FEE:尾款
        private double mTAIL_FEE;
        // Field RECEIVABLE_FEE:应回款金额
        private double mRECEIVABLE_FEE;
        // Field REAL_FEE:实回款金额
        private double mREAL_FEE;
        // Field DELETE_FLAG:0		有效
        //1		删除
        private string mDELETE_FLAG;
        // Field OPER_ID:操作员标识
        private int mOPER_ID;
        // Field OPER_TIME:最后操作标识
        private string mOPER_TIME;
        #endregion

        #region Static Fields

        /// <summary>
        /// Identifies the RECEIPT_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo receipt_id = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "RECEIPT_ID");

        /// <summary>
        /// Identifies the SIGN_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo sign_id = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "SIGN_ID");

        /// <summary>
        /// Identifies the RECEIVE_TYPE field.
        /// </summary>
        public static Smark.Data.FieldInfo receive_type = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "RECEIVE_TYPE");

        /// <summary>
        /// Identifies the DEPOSIT_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo deposit_fee = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "DEPOSIT_FEE");

        /// <summary>
        /// Identifies the FIRST_PAYMENT_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo first_payment_fee = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "FIRST_PAYMENT_FEE");

        /// <summary>
        /// Identifies the MORTGAGE_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo mortgage_fee = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "MORTGAGE_FEE");

        /// <summary>
        /// Identifies the TAIL_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo tail_fee = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "TAIL_FEE");

        /// <summary>
        /// Identifies the RECEIVABLE_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo receivable_fee = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "RECEIVABLE_FEE");

        /// <summary>
        /// Identifies the REAL_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo real_fee = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "REAL_FEE");

        /// <summary>
        /// Identifies the DELETE_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo delete_flag = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "DELETE_FLAG");

        /// <summary>
        /// Identifies the OPER_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_id = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "OPER_ID");

        /// <summary>
        /// Identifies the OPER_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_time = new Smark.Data.FieldInfo("HOUSES_RECEIPT", "OPER_TIME");

        #endregion
    }
}
