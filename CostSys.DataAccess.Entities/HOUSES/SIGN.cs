using System;
using System.Xml.Serialization;
using CostSys.DataAccess.Entities.HOUSES;

namespace CostSys.DataAccess.Entities.HOUSES
{
    /// <summary>
    /// HOUSES_SIGN
    /// </summary>
    [Serializable]
    public partial class SIGN : Smark.Data.Mappings.DataObject, CostSys.DataAccess.Entities.HOUSES.ISIGN
    {
        public SIGN() : base() { }
        #region Basic Properties

        ///<summary>
        ///签约编号
        ///</summary>
        public virtual int SIGN_ID
        {
            get { return mSIGN_ID; }
            set { mSIGN_ID = value; EntityState.FieldChange("SIGN_ID"); }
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
        ///签约日期
        ///</summary>
        public virtual string SIGN_DATE
        {
            get { return mSIGN_DATE; }
            set { mSIGN_DATE = value; EntityState.FieldChange("SIGN_DATE"); }
        }
        /// <summary>
        /// 合同编号
        /// </summary>
        public virtual string CONTRACT_DISPLAY_ID
        {
            get { return mCONTRACT_DISPLAY_ID; }
            set { mCONTRACT_DISPLAY_ID = value; EntityState.FieldChange("CONTRACT_DISPLAY_ID"); }
        }
        ///<summary>
        ///签约优惠
        ///</summary>
        public virtual double SIGN_DISCOUNT
        {
            get { return mSIGN_DISCOUNT; }
            set { mSIGN_DISCOUNT = value; EntityState.FieldChange("SIGN_DISCOUNT"); }
        }
        ///<summary>
        ///签约总价
        ///</summary>
        public virtual double SIGN_TOTAL
        {
            get { return mSIGN_TOTAL; }
            set { mSIGN_TOTAL = value; EntityState.FieldChange("SIGN_TOTAL"); }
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
        public virtual string DELETE_FALG
        {
            get { return mDELETE_FALG; }
            set { mDELETE_FALG = value; EntityState.FieldChange("DELETE_FALG"); }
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
        ///N
        ///</summary>
        public virtual string K2_FLAG
        {
            get { return mK2_FLAG; }
            set { mK2_FLAG = value; EntityState.FieldChange("K2_FLAG"); }
        }
        ///<summary>
        ///N
        ///</summary>
        public virtual string K2_TIME
        {
            get { return mK2_TIME; }
            set { mK2_TIME = value; EntityState.FieldChange("K2_TIME"); }
        }
        #endregion

        #region Private Fields
        // Field SIGN_ID:签约编号
        private int mSIGN_ID;
        // Field HOUSES_ID:房屋编号
        private int mHOUSES_ID;
        // Field PAY_TYPE:付款方式
        private string mPAY_TYPE;
        // Field SIGN_DATE:签约日期
        private string mSIGN_DATE;
        // Field CONTRACT_DISPLAY_ID:合同编号
        private string mCONTRACT_DISPLAY_ID;
        // Field SIGN_DISCOUNT:签约优惠
        private double mSIGN_DISCOUNT;
        // Field SIGN_TOTAL:签约总价
        private double mSIGN_TOTAL;
        // Field HOUSES_CLIENT_ID:房屋客户编号
        private int mHOUSES_CLIENT_ID;
        // Field HOUSES_DISCOUNT_ID:楼盘优惠编号
        private int mHOUSES_DISCOUNT_ID;
        // Field REMARK:备注
        private string mREMARK;
        private string mDELETE_FALG;
        // Field OPER_ID:操作员
        private int mOPER_ID;
        // Field OPER_TIME:最后操作时间
        private string mOPER_TIME;
        // Field K2_FLAG:N
        private string mK2_FLAG;
        // Field K2_TIME:N
        private string mK2_TIME;
        #endregion

        #region Static Fields

        /// <summary>
        /// Identifies the SIGN_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo sign_id = new Smark.Data.FieldInfo("HOUSES_SIGN", "SIGN_ID");

        /// <summary>
        /// Identifies the HOUSES_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo houses_id = new Smark.Data.FieldInfo("HOUSES_SIGN", "HOUSES_ID");

        /// <summary>
        /// Identifies the PAY_TYPE field.
        /// </summary>
        public static Smark.Data.FieldInfo pay_type = new Smark.Data.FieldInfo("HOUSES_SIGN", "PAY_TYPE");

        /// <summary>
        /// Identifies the SIGN_DATE field.
        /// </summary>
        public static Smark.Data.FieldInfo sign_date = new Smark.Data.FieldInfo("HOUSES_SIGN", "SIGN_DATE");

        /// <summary>
        /// Identifies the CONTRACT_DISPLAY_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo contract_display_id = new Smark.Data.FieldInfo("HOUSES_SIGN", "CONTRACT_DISPLAY_ID");

        /// <summary>
        /// Identifies the SIGN_DISCOUNT field.
        /// </summary>
        public static Smark.Data.FieldInfo sign_discount = new Smark.Data.FieldInfo("HOUSES_SIGN", "SIGN_DISCOUNT");

        /// <summary>
        /// Identifies the SIGN_TOTAL field.
        /// </summary>
        public static Smark.Data.FieldInfo sign_total = new Smark.Data.FieldInfo("HOUSES_SIGN", "SIGN_TOTAL");

        /// <summary>
        /// Identifies the HOUSES_CLIENT_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo houses_client_id = new Smark.Data.FieldInfo("HOUSES_SIGN", "HOUSES_CLIENT_ID");

        /// <summary>
        /// Identifies the HOUSES_DISCOUNT_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo houses_discount_id = new Smark.Data.FieldInfo("HOUSES_SIGN", "HOUSES_DISCOUNT_ID");

        /// <summary>
        /// Identifies the REMARK field.
        /// </summary>
        public static Smark.Data.FieldInfo remark = new Smark.Data.FieldInfo("HOUSES_SIGN", "REMARK");

        /// <summary>
        /// Identifies the DELETE_FALG field.
        /// </summary>
        public static Smark.Data.FieldInfo delete_falg = new Smark.Data.FieldInfo("HOUSES_SIGN", "DELETE_FALG");

        /// <summary>
        /// Identifies the OPER_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_id = new Smark.Data.FieldInfo("HOUSES_SIGN", "OPER_ID");

        /// <summary>
        /// Identifies the OPER_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_time = new Smark.Data.FieldInfo("HOUSES_SIGN", "OPER_TIME");

        /// <summary>
        /// Identifies the K2_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_flag = new Smark.Data.FieldInfo("HOUSES_SIGN", "K2_FLAG");

        /// <summary>
        /// Identifies the K2_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_time = new Smark.Data.FieldInfo("HOUSES_SIGN", "K2_TIME");

        #endregion
    }
}
