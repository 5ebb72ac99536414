using System;
using System.Xml.Serialization;
using CostSys.DataAccess.Entities.HOUSES;

namespace CostSys.DataAccess.Entities.HOUSES
{
    /// <summary>
    /// HOUSES_SUBSCRIPTION
    /// </summary>
    [Serializable]
    public partial class SUBSCRIPTION : Smark.Data.Mappings.DataObject, CostSys.DataAccess.Entities.HOUSES.ISUBSCRIPTION
    {
        public SUBSCRIPTION() : base() { }
        #region Basic Properties

        ///<summary>
        ///认购编号
        ///</summary>
        public virtual int SUBSCRIPTION_ID
        {
            get { return mSUBSCRIPTION_ID; }
            set { mSUBSCRIPTION_ID = value; EntityState.FieldChange("SUBSCRIPTION_ID"); }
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
        ///付款方式
        ///</summary>
        public virtual string PAY_TYPE
        {
            get { return mPAY_TYPE; }
            set { mPAY_TYPE = value; EntityState.FieldChange("PAY_TYPE"); }
        }
        ///<summary>
        ///认购日期
        ///</summary>
        public virtual string SUBSCRIPTION_DATE
        {
            get { return mSUBSCRIPTION_DATE; }
            set { mSUBSCRIPTION_DATE = value; EntityState.FieldChange("SUBSCRIPTION_DATE"); }
        }
        ///<summary>
        ///认购单号
        ///</summary>
        public virtual string SUBSCRIPTION_NO
        {
            get { return mSUBSCRIPTION_NO; }
            set { mSUBSCRIPTION_NO = value; EntityState.FieldChange("SUBSCRIPTION_NO"); }
        }
        ///<summary>
        ///认购优惠
        ///</summary>
        public virtual double SUBSCRIPTION_DISCOUNT
        {
            get { return mSUBSCRIPTION_DISCOUNT; }
            set { mSUBSCRIPTION_DISCOUNT = value; EntityState.FieldChange("SUBSCRIPTION_DISCOUNT"); }
        }
        ///<summary>
        ///认购总金额
        ///</summary>
        public virtual double SUBSCRIPTION_TOTAL
        {
            get { return mSUBSCRIPTION_TOTAL; }
            set { mSUBSCRIPTION_TOTAL = value; EntityState.FieldChange("SUBSCRIPTION_TOTAL"); }
        }
        ///<summary>
        ///房屋客户编号
        ///</summary>
        public virtual int HOUSES_CLIENT_ID
        {
            get { return mHOUSES_CLIENT_ID; }
            set { mHOUSES_CLIENT_ID = value; EntityState.FieldChange("HOUSES_CLIENT_ID"); }
        }
        ///<summary>
        ///楼盘优惠编号
        ///</summary>
        public virtual int HOUSES_DISCOUNT_ID
        {
            get { return mHOUSES_DISCOUNT_ID; }
            set { mHOUSES_DISCOUNT_ID = value; EntityState.FieldChange("HOUSES_DISCOUNT_ID"); }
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
        // Field SUBSCRIPTION_ID:认购编号
        private int mSUBSCRIPTION_ID;
        // Field HOUSES_ID:房屋编号
        private int mHOUSES_ID;
        // Field PAY_TYPE:付款方式
        private string mPAY_TYPE;
        // Field SUBSCRIPTION_DATE:认购日期
        private string mSUBSCRIPTION_DATE;
        // Field SUBSCRIPTION_NO:认购单号
        private string mSUBSCRIPTION_NO;
        // Field SUBSCRIPTION_DISCOUNT:认购优惠
        private double mSUBSCRIPTION_DISCOUNT;
        // Field SUBSCRIPTION_TOTAL:认购总金额
        private double mSUBSCRIPTION_TOTAL;
        // Field HOUSES_CLIENT_ID:房屋客户编号
        private int mHOUSES_CLIENT_ID;
        // Field HOUSES_DISCOUNT_ID:楼盘优惠编号
        private int mHOUSES_DISCOUNT_ID;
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
        /// Identifies the SUBSCRIPTION_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo subscription_id = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "SUBSCRIPTION_ID");

        /// <summary>
        /// Identifies the HOUSES_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo houses_id = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "HOUSES_ID");

        /// <summary>
        /// Identifies the PAY_TYPE field.
        /// </summary>
        public static Smark.Data.FieldInfo pay_type = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "PAY_TYPE");

        /// <summary>
        /// Identifies the SUBSCRIPTION_DATE field.
        /// </summary>
        public static Smark.Data.FieldInfo subscription_date = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "SUBSCRIPTION_DATE");

        /// <summary>
        /// Identifies the SUBSCRIPTION_NO field.
        /// </summary>
        public static Smark.Data.FieldInfo subscription_no = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "SUBSCRIPTION_NO");

        /// <summary>
        /// Identifies the SUBSCRIPTION_DISCOUNT field.
        /// </summary>
        public static Smark.Data.FieldInfo subscription_discount = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "SUBSCRIPTION_DISCOUNT");

        /// <summary>
        /// Identifies the SUBSCRIPTION_TOTAL field.
        /// </summary>
        public static Smark.Data.FieldInfo subscription_total = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "SUBSCRIPTION_TOTAL");

        /// <summary>
        /// Identifies the HOUSES_CLIENT_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo houses_client_id = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "HOUSES_CLIENT_ID");

        /// <summary>
        /// Identifies the HOUSES_DISCOUNT_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo houses_discount_id = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "HOUSES_DISCOUNT_ID");

        /// <summary>
        /// Identifies the REMARK field.
        /// </summary>
        public static Smark.Data.FieldInfo remark = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "REMARK");

        /// <summary>
        /// Identifies the DELETE_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo delete_flag = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "DELETE_FLAG");

        /// <summary>
        /// Identifies the OPER_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_id = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "OPER_ID");

        /// <summary>
        /// Identifies the OPER_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_time = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "OPER_TIME");

        /// <summary>
        /// Identifies the K2_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_flag = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "K2_FLAG");

        /// <summary>
        /// Identifies the K2_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_time = new Smark.Data.FieldInfo("HOUSES_SUBSCRIPTION", "K2_TIME");

        #endregion
    }
}
