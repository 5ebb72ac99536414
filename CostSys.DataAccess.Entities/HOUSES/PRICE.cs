using System;
using System.Xml.Serialization;
using CostSys.DataAccess.Entities.HOUSES;

namespace CostSys.DataAccess.Entities.HOUSES
{
    /// <summary>
    /// HOUSES_PRICE
    /// </summary>
    [Serializable]
    public partial class PRICE : Smark.Data.Mappings.DataObject, CostSys.DataAccess.Entities.HOUSES.IPRICE
    {
        public PRICE() : base() { }
        #region Basic Properties

        ///<summary>
        ///价格编号
        ///</summary>
        public virtual int PRICE_ID
        {
            get { return mPRICE_ID; }
            set { mPRICE_ID = value; EntityState.FieldChange("PRICE_ID"); }
        }
        ///<summary>
        ///价格名称
        ///</summary>
        public virtual string PRICE_NAME
        {
            get { return mPRICE_NAME; }
            set { mPRICE_NAME = value; EntityState.FieldChange("PRICE_NAME"); }
        }
        ///<summary>
        ///价格日期
        ///</summary>
        public virtual string PRICE_DATE
        {
            get { return mPRICE_DATE; }
            set { mPRICE_DATE = value; EntityState.FieldChange("PRICE_DATE"); }
        }
        ///<summary>
        ///价格类型
        ///</summary>
        public virtual string PRICE_TYPE
        {
            get { return mPRICE_TYPE; }
            set { mPRICE_TYPE = value; EntityState.FieldChange("PRICE_TYPE"); }
        }
        ///<summary>
        ///楼幢编号
        ///</summary>
        public virtual int OBJ_ID
        {
            get { return mOBJ_ID; }
            set { mOBJ_ID = value; EntityState.FieldChange("OBJ_ID"); }
        }
        ///<summary>
        ///阳台名称
        ///</summary>
        public virtual string BALCONY_NAME
        {
            get { return mBALCONY_NAME; }
            set { mBALCONY_NAME = value; EntityState.FieldChange("BALCONY_NAME"); }
        }
        ///<summary>
        ///K2标识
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
        ///<summary>
        ///'0'	有效	
        ///'1'	删除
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
        #endregion

        #region Private Fields
        // Field PRICE_ID:价格编号
        private int mPRICE_ID;
        // Field PRICE_NAME:价格名称
        private string mPRICE_NAME;
        // Field PRICE_DATE:价格日期
        private string mPRICE_DATE;
        // Field PRICE_TYPE:价格类型
        private string mPRICE_TYPE;
        // Field OBJ_ID:楼幢编号
        private int mOBJ_ID;
        // Field BALCONY_NAME:阳台名称
        private string mBALCONY_NAME;
        // Field K2_FLAG:K2标识
        //已审核
        //已退回
        //已批准
        //已作废
        private string mK2_FLAG;
        // Field K2_TIME:
        //纯数字
        private string mK2_TIME;
        // Field DELETE_FLAG:
        //'0'	有效	
        //'1'	删除
        private string mDELETE_FLAG;
        // Field OPER_ID:操作员
        private int mOPER_ID;
        // Field OPER_TIME:最后操作时间
        private string mOPER_TIME;
        #endregion

        #region Static Fields

        /// <summary>
        /// Identifies the PRICE_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo price_id = new Smark.Data.FieldInfo("HOUSES_PRICE", "PRICE_ID");

        /// <summary>
        /// Identifies the PRICE_NAME field.
        /// </summary>
        public static Smark.Data.FieldInfo price_name = new Smark.Data.FieldInfo("HOUSES_PRICE", "PRICE_NAME");

        /// <summary>
        /// Identifies the PRICE_DATE field.
        /// </summary>
        public static Smark.Data.FieldInfo price_date = new Smark.Data.FieldInfo("HOUSES_PRICE", "PRICE_DATE");

        /// <summary>
        /// Identifies the PRICE_TYPE field.
        /// </summary>
        public static Smark.Data.FieldInfo price_type = new Smark.Data.FieldInfo("HOUSES_PRICE", "PRICE_TYPE");

        /// <summary>
        /// Identifies the OBJ_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo obj_id = new Smark.Data.FieldInfo("HOUSES_PRICE", "OBJ_ID");

        /// <summary>
        /// Identifies the BALCONY_NAME field.
        /// </summary>
        public static Smark.Data.FieldInfo balcony_name = new Smark.Data.FieldInfo("HOUSES_PRICE", "BALCONY_NAME");

        /// <summary>
        /// Identifies the K2_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_flag = new Smark.Data.FieldInfo("HOUSES_PRICE", "K2_FLAG");

        /// <summary>
        /// Identifies the K2_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_time = new Smark.Data.FieldInfo("HOUSES_PRICE", "K2_TIME");

        /// <summary>
        /// Identifies the DELETE_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo delete_flag = new Smark.Data.FieldInfo("HOUSES_PRICE", "DELETE_FLAG");

        /// <summary>
        /// Identifies the OPER_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_id = new Smark.Data.FieldInfo("HOUSES_PRICE", "OPER_ID");

        /// <summary>
        /// Identifies the OPER_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_time = new Smark.Data.FieldInfo("HOUSES_PRICE", "OPER_TIME");

        #endregion
    }
}
