using System;
using System.Xml.Serialization;
using CostSys.DataAccess.Entities.HOUSES;

namespace CostSys.DataAccess.Entities.HOUSES
{
    /// <summary>
    /// HOUSES_RETURN
    /// </summary>
    [Serializable]
    public partial class RETURN : Smark.Data.Mappings.DataObject, CostSys.DataAccess.Entities.HOUSES.IRETURN
    {
        public RETURN() : base() { }
        #region Basic Properties

        ///<summary>
        ///客户退房编号
        ///</summary>
        public virtual int RETURN_ID
        {
            get { return mRETURN_ID; }
            set { mRETURN_ID = value; EntityState.FieldChange("RETURN_ID"); }
        }
        ///<summary>
        ///房屋编号
        ///</summary>
        public virtual int HOUSES_ID
        {
            get { return mHOUSES_ID; }
            set { mHOUSES_ID = value; EntityState.FieldChange("HOUSES_ID"); }
        }
        ///<summary>
        ///实回款
        ///</summary>
        public virtual double RECEIVE_FEE
        {
            get { return mRECEIVE_FEE; }
            set { mRECEIVE_FEE = value; EntityState.FieldChange("RECEIVE_FEE"); }
        }
        ///<summary>
        ///应退款
        ///</summary>
        public virtual double RETURN_FEE
        {
            get { return mRETURN_FEE; }
            set { mRETURN_FEE = value; EntityState.FieldChange("RETURN_FEE"); }
        }
        ///<summary>
        ///已转款
        ///</summary>
        public virtual double TRANSFER_FEE
        {
            get { return mTRANSFER_FEE; }
            set { mTRANSFER_FEE = value; EntityState.FieldChange("TRANSFER_FEE"); }
        }
        ///<summary>
        ///已退款
        ///</summary>
        public virtual double REFUND_FEE
        {
            get { return mREFUND_FEE; }
            set { mREFUND_FEE = value; EntityState.FieldChange("REFUND_FEE"); }
        }
        ///<summary>
        ///备注
        ///</summary>
        public virtual string REMARK
        {
            get { return mREMARK; }
            set { mREMARK = value; EntityState.FieldChange("REMARK"); }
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
        ///操作员
        ///</summary>
        public virtual int OPER_ID
        {
            get { return mOPER_ID; }
            set { mOPER_ID = value; EntityState.FieldChange("OPER_ID"); }
        }
        ///<summary>
        ///最后操作时间
        ///</summary>
        public virtual string OPER_TIME
        {
            get { return mOPER_TIME; }
            set { mOPER_TIME = value; EntityState.FieldChange("OPER_TIME"); }
        }
        ///<summary>
        ///已审核
        ///已退回
        ///已批准
        ///已作废
        ///</summary>
        public virtual string K2_FLAG
        {
            get { return mK2_FLAG; }
            set { mK2_FLAG = value; EntityState.FieldChange("K2_FLAG"); }
        }
        ///<summary>
        ///纯数字
        ///</summary>
        public virtual string K2_TIME
        {
            get { return mK2_TIME; }
            set { mK2_TIME = value; EntityState.FieldChange("K2_TIME"); }
        }
        #endregion

        #region Private Fields
        // Field RETURN_ID:客户退房编号
        private int mRETURN_ID;
        // Field HOUSES_ID:房屋编号
        private int mHOUSES_ID;
        // Field RECEIVE_FEE:实回款
        private double mRECEIVE_FEE;
        // Field RETURN_FEE:应退款
        private double mRETURN_FEE;
        // Field TRANSFER_FEE:已转款
        private double mTRANSFER_FEE;
        // Field REFUND_FEE:已退款
        private double mREFUND_FEE;
        // Field REMARK:备注
        private string mREMARK;
        // Field DELETE_FLAG:0		有效
        //1		删除
        private string mDELETE_FLAG;
        // Field OPER_ID:操作员
        private int mOPER_ID;
        // Field OPER_TIME:最后操作时间
        private string mOPER_TIME;
        // Field K2_FLAG:已审核
        //已退回
        //已批准
        //已作废
        private string mK2_FLAG;
        // Field K2_TIME:
        //纯数字
        private string mK2_TIME;
        #endregion

        #region Static Fields

        /// <summary>
        /// Identifies the RETURN_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo return_id = new Smark.Data.FieldInfo("HOUSES_RETURN", "RETURN_ID");

        /// <summary>
        /// Identifies the HOUSES_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo houses_id = new Smark.Data.FieldInfo("HOUSES_RETURN", "HOUSES_ID");

        /// <summary>
        /// Identifies the RECEIVE_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo receive_fee = new Smark.Data.FieldInfo("HOUSES_RETURN", "RECEIVE_FEE");

        /// <summary>
        /// Identifies the RETURN_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo return_fee = new Smark.Data.FieldInfo("HOUSES_RETURN", "RETURN_FEE");

        /// <summary>
        /// Identifies the TRANSFER_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo transfer_fee = new Smark.Data.FieldInfo("HOUSES_RETURN", "TRANSFER_FEE");

        /// <summary>
        /// Identifies the REFUND_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo refund_fee = new Smark.Data.FieldInfo("HOUSES_RETURN", "REFUND_FEE");

        /// <summary>
        /// Identifies the REMARK field.
        /// </summary>
        public static Smark.Data.FieldInfo remark = new Smark.Data.FieldInfo("HOUSES_RETURN", "REMARK");

        /// <summary>
        /// Identifies the DELETE_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo delete_flag = new Smark.Data.FieldInfo("HOUSES_RETURN", "DELETE_FLAG");

        /// <summary>
        /// Identifies the OPER_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_id = new Smark.Data.FieldInfo("HOUSES_RETURN", "OPER_ID");

        /// <summary>
        /// Identifies the OPER_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_time = new Smark.Data.FieldInfo("HOUSES_RETURN", "OPER_TIME");

        /// <summary>
        /// Identifies the K2_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_flag = new Smark.Data.FieldInfo("HOUSES_RETURN", "K2_FLAG");

        /// <summary>
        /// Identifies the K2_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_time = new Smark.Data.FieldInfo("HOUSES_RETURN", "K2_TIME");

        #endregion
    }
}
