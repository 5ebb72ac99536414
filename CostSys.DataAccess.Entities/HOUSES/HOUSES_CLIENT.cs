using Smark.Data.Mappings;
using Smark.Data;
using System.Xml.Serialization;
using System;

namespace CostSys.DataAccess.Entities.HOUSES
{
    /// <summary>
    /// HOUSES_CLIENT 
    /// </summary>
    [Serializable]
    public partial class HOUSES_CLIENT : Smark.Data.Mappings.DataObject, CostSys.DataAccess.Entities.HOUSES.IHOUSES_CLIENT
    {
        public HOUSES_CLIENT() : base() { }
        #region Basic Properties
        ///<summary>
        ///客户编号
        ///</summary>
        public virtual int HOUSES_CLIENT_ID { get { return mHOUSES_CLIENT_ID; } set { mHOUSES_CLIENT_ID = value; EntityState.FieldChange("HOUSES_CLIENT_ID"); } }
        ///<summary>
        ///证件类型
        ///01		身份证	
        ///02		军官证
        ///03		驾驶证
        ///04		护照
        ///05		营业执照
        ///06		机构代码证
        ///99		其他	
        ///</summary>
        public virtual string ID_TYPE { get { return mID_TYPE; } set { mID_TYPE = value; EntityState.FieldChange("ID_TYPE"); } }
        ///<summary>
        ///证件编号
        ///</summary>
        public virtual string ID_CODE { get { return mID_CODE; } set { mID_CODE = value; EntityState.FieldChange("ID_CODE"); } }
        ///<summary>
        ///客户姓名
        ///</summary>
        public virtual string CLIENT_NAME { get { return mCLIENT_NAME; } set { mCLIENT_NAME = value; EntityState.FieldChange("CLIENT_NAME"); } }
        ///<summary>
        ///客户性别
        ///'1'                     男
        ///'2'			女
        ///</summary>
        public virtual string CLIENT_GENDER { get { return mCLIENT_GENDER; } set { mCLIENT_GENDER = value; EntityState.FieldChange("CLIENT_GENDER"); } }
        ///<summary>
        ///客户来源
        ///</summary>
        public virtual string COME_FROM { get { return mCOME_FROM; } set { mCOME_FROM = value; EntityState.FieldChange("COME_FROM"); } }
        ///<summary>
        ///0		有效
        ///1		无效
        ///</summary>
        public virtual string FLAG { get { return mFLAG; } set { mFLAG = value; EntityState.FieldChange("FLAG"); } }
        ///<summary>
        ///0		有效
        ///1		删除
        ///</summary>
        public virtual string DELETE_FLAG { get { return mDELETE_FLAG; } set { mDELETE_FLAG = value; EntityState.FieldChange("DELETE_FLAG"); } }
        ///<summary>
        ///操作员
        ///</summary>
        public virtual int OPER_ID { get { return mOPER_ID; } set { mOPER_ID = value; EntityState.FieldChange("OPER_ID"); } }
        ///<summary>
        ///最后操作时间
        ///</summary>
        public virtual string OPER_TIME { get { return mOPER_TIME; } set { mOPER_TIME = value; EntityState.FieldChange("OPER_TIME"); } }
        ///<summary>
        ///N
        ///</summary>
        public virtual string K2_FLAG { get { return mK2_FLAG; } set { mK2_FLAG = value; EntityState.FieldChange("K2_FLAG"); } }
        ///<summary>
        ///N
        ///</summary>
        public virtual string K2_TIME { get { return mK2_TIME; } set { mK2_TIME = value; EntityState.FieldChange("K2_TIME"); } }
        #endregion
        #region Private Fields
        // Field HOUSES_CLIENT_ID:客户编号
        private int mHOUSES_CLIENT_ID;
        // Field ID_TYPE:证件类型
        //01		身份证	
        //02		军官证
        //03		驾驶证
        //04		护照
        //05		营业执照
        //06		机构代码证
        //99		其他	
        private string mID_TYPE;
        // Field ID_CODE:证件编号
        private string mID_CODE;
        // Field CLIENT_NAME:客户姓名
        private string mCLIENT_NAME;
        // Field CLIENT_GENDER:客户性别
        //'1'                     男
        //'2'			女
        private string mCLIENT_GENDER;
        // Field COME_FROM:客户来源
        private string mCOME_FROM;
        // Field FLAG:0		有效
        //1		无效
        private string mFLAG;
        // Field DELETE_FLAG:0		有效
        //1		删除
        private string mDELETE_FLAG;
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
        /// Identifies the HOUSES_CLIENT_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo houses_client_id = new Smark.Data.FieldInfo("HOUSES_CLIENT", "HOUSES_CLIENT_ID");

        /// <summary>
        /// Identifies the ID_TYPE field.
        /// </summary>
        public static Smark.Data.FieldInfo id_type = new Smark.Data.FieldInfo("HOUSES_CLIENT", "ID_TYPE");

        /// <summary>
        /// Identifies the ID_CODE field.
        /// </summary>
        public static Smark.Data.FieldInfo id_code = new Smark.Data.FieldInfo("HOUSES_CLIENT", "ID_CODE");

        /// <summary>
        /// Identifies the CLIENT_NAME field.
        /// </summary>
        public static Smark.Data.FieldInfo client_name = new Smark.Data.FieldInfo("HOUSES_CLIENT", "CLIENT_NAME");

        /// <summary>
        /// Identifies the CLIENT_GENDER field.
        /// </summary>
        public static Smark.Data.FieldInfo client_gender = new Smark.Data.FieldInfo("HOUSES_CLIENT", "CLIENT_GENDER");

        /// <summary>
        /// Identifies the COME_FROM field.
        /// </summary>
        public static Smark.Data.FieldInfo come_from = new Smark.Data.FieldInfo("HOUSES_CLIENT", "COME_FROM");

        /// <summary>
        /// Identifies the FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo flag = new Smark.Data.FieldInfo("HOUSES_CLIENT", "FLAG");

        /// <summary>
        /// Identifies the DELETE_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo delete_flag = new Smark.Data.FieldInfo("HOUSES_CLIENT", "DELETE_FLAG");

        /// <summary>
        /// Identifies the OPER_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_id = new Smark.Data.FieldInfo("HOUSES_CLIENT", "OPER_ID");

        /// <summary>
        /// Identifies the OPER_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_time = new Smark.Data.FieldInfo("HOUSES_CLIENT", "OPER_TIME");

        /// <summary>
        /// Identifies the K2_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_flag = new Smark.Data.FieldInfo("HOUSES_CLIENT", "K2_FLAG");

        /// <summary>
        /// Identifies the K2_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo k2_time = new Smark.Data.FieldInfo("HOUSES_CLIENT", "K2_TIME");
        #endregion

    }


    /// <summary>
    /// DISCOUNT 
    /// </summary>
    [Serializable]
    public partial class DISCOUNT : Smark.Data.Mappings.DataObject, CostSys.DataAccess.Entities.HOUSES.IDISCOUNT
    {
        public DISCOUNT() : base() { }
        #region Basic Properties
        ///<summary>
        ///优惠编号
        ///</summary>
        public virtual int ID { get { return mID; } set { mID = value; EntityState.FieldChange("ID"); } }
        ///<summary>
        ///房屋优惠编号
        ///</summary>
        public virtual int HOUSES_DISCOUNT_ID { get { return mHOUSES_DISCOUNT_ID; } set { mHOUSES_DISCOUNT_ID = value; EntityState.FieldChange("HOUSES_DISCOUNT_ID"); } }
        ///<summary>
        ///优惠类型
        ///'1'				按价格表	
        ///'2'				按优惠项目
        ///</summary>
        public virtual string TYPE { get { return mTYPE; } set { mTYPE = value; EntityState.FieldChange("TYPE"); } }
        ///<summary>
        ///优惠项目
        ///00		单位房价	
        ///01		总价款
        ///02		底层阴影协议
        ///03		低楼预约金
        ///04		特比内部认购券
        ///05		总价折
        ///06		赠送钥匙
        ///07		车位赠送
        ///08		赠送阳光车库
        ///09		赠送面积（归属）
        ///10		赠送面积（建容）
        ///11		赠送面积
        ///12		精装修赠送
        ///13		赠送地下室水产
        ///14		赠送室外空调位
        ///15		赠送露台花园
        ///16		赠送228家具
        ///17		外籍客户优惠
        ///18		台资客户优惠
        ///19		普通客户优惠
        ///20		保留优惠项目
        ///21		首付款优惠
        ///22		车位券抵现
        ///23		赁转购抵现
        ///24		空调位抵现
        ///25		小产权优惠
        ///26		阳台额赠送
        ///27		合同签约奖励认购金额
        ///28		签约转按揭赠送
        ///29		营销费用
        ///</summary>
        public virtual string DISCOUNT_ITEM { get { return mDISCOUNT_ITEM; } set { mDISCOUNT_ITEM = value; EntityState.FieldChange("DISCOUNT_ITEM"); } }
        ///<summary>
        ///优惠方式
        ///'1'		折	
        ///'2'		赠	
        ///'3'		抵	
        ///'		包含类	
        ///'4'		包括类	
        ///'5'		非折	
        ///'1'		内折	
        ///'2'		外折	
        ///'3'		外赠	
        ///'4'		内赠	
        ///'5'		含赠	
        ///'6'		部抵
        ///'7'		优惠支取
        ///'8'		转签
        ///'9'		转定
        ///'0'		转购
        ///</summary>
        public virtual string DISCOUNT_TYPE { get { return mDISCOUNT_TYPE; } set { mDISCOUNT_TYPE = value; EntityState.FieldChange("DISCOUNT_TYPE"); } }
        ///<summary>
        ///优惠金额
        ///</summary>
        public virtual double DISCOUNT_FEE { get { return mDISCOUNT_FEE; } set { mDISCOUNT_FEE = value; EntityState.FieldChange("DISCOUNT_FEE"); } }
        ///<summary>
        ///备注
        ///</summary>
        public virtual string REMARK { get { return mREMARK; } set { mREMARK = value; EntityState.FieldChange("REMARK"); } }
        ///<summary>
        ///优惠顺序
        ///</summary>
        public virtual int DISCOUNT_ORDER { get { return mDISCOUNT_ORDER; } set { mDISCOUNT_ORDER = value; EntityState.FieldChange("DISCOUNT_ORDER"); } }
        ///<summary>
        ///0		有效
        ///1		删除
        ///</summary>
        public virtual string DELETE_FLAG { get { return mDELETE_FLAG; } set { mDELETE_FLAG = value; EntityState.FieldChange("DELETE_FLAG"); } }
        ///<summary>
        ///操作员
        ///</summary>
        public virtual int OPER_ID { get { return mOPER_ID; } set { mOPER_ID = value; EntityState.FieldChange("OPER_ID"); } }
        ///<summary>
        ///最后操作时间
        ///</summary>
        public virtual string OPER_TIME { get { return mOPER_TIME; } set { mOPER_TIME = value; EntityState.FieldChange("OPER_TIME"); } }
        #endregion
        #region Private Fields
        // Field ID:优惠编号
        private int mID;
        // Field HOUSES_DISCOUNT_ID:房屋优惠编号
        private int mHOUSES_DISCOUNT_ID;
        // Field TYPE:优惠类型
        //'1'				按价格表	
        //'2'				按优惠项目
        private string mTYPE;
        // Field DISCOUNT_ITEM:优惠项目
        //00		单位房价	
        //01		总价款
        //02		底层阴影协议
        //03		低楼预约金
        //04		特比内部认购券
        //05		总价折
        //06		赠送钥匙
        //07		车位赠送
        //08		赠送阳光车库
        //09		赠送面积（归属）
        //10		赠送面积（建容）
        //11		赠送面积
        //12		精装修赠送
        //13		赠送地下室水产
        //14		赠送室外空调位
        //15		赠送露台花园
        //16		赠送228家具
        //17		外籍客户优惠
        //18		台资客户优惠
        //19		普通客户优惠
        //20		保留优惠项目
        //21		首付款优惠
        //22		车位券抵现
        //23		赁转购抵现
        //24		空调位抵现
        //25		小产权优惠
        //26		阳台额赠送
        //27		合同签约奖励认购金额
        //28		签约转按揭赠送
        //29		营销费用
        private string mDISCOUNT_ITEM;
        // Field DISCOUNT_TYPE:优惠方式
        //'1'		折	
        //'2'		赠	
        //'3'		抵	
        //'		包含类	
        //'4'		包括类	
        //'5'		非折	
        //'1'		内折	
        //'2'		外折	
        //'3'		外赠	
        //'4'		内赠	
        //'5'		含赠	
        //'6'		部抵
        //'7'		优惠支取
        //'8'		转签
        //'9'		转定
        //'0'		转购
        private string mDISCOUNT_TYPE;
        // Field DISCOUNT_FEE:优惠金额
        private double mDISCOUNT_FEE;
        // Field REMARK:备注
        private string mREMARK;
        // Field DISCOUNT_ORDER:优惠顺序
        private int mDISCOUNT_ORDER;
        // Field DELETE_FLAG:0		有效
        //1		删除
        private string mDELETE_FLAG;
        // Field OPER_ID:操作员
        private int mOPER_ID;
        // Field OPER_TIME:最后操作时间
        private string mOPER_TIME;
        #endregion
        #region Static Fields

        /// <summary>
        /// Identifies the ID field.
        /// </summary>
        public static Smark.Data.FieldInfo id = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "ID");

        /// <summary>
        /// Identifies the HOUSES_DISCOUNT_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo houses_discount_id = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "HOUSES_DISCOUNT_ID");

        /// <summary>
        /// Identifies the TYPE field.
        /// </summary>
        public static Smark.Data.FieldInfo type = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "TYPE");

        /// <summary>
        /// Identifies the DISCOUNT_ITEM field.
        /// </summary>
        public static Smark.Data.FieldInfo discount_item = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "DISCOUNT_ITEM");

        /// <summary>
        /// Identifies the DISCOUNT_TYPE field.
        /// </summary>
        public static Smark.Data.FieldInfo discount_type = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "DISCOUNT_TYPE");

        /// <summary>
        /// Identifies the DISCOUNT_FEE field.
        /// </summary>
        public static Smark.Data.FieldInfo discount_fee = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "DISCOUNT_FEE");

        /// <summary>
        /// Identifies the REMARK field.
        /// </summary>
        public static Smark.Data.FieldInfo remark = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "REMARK");

        /// <summary>
        /// Identifies the DISCOUNT_ORDER field.
        /// </summary>
        public static Smark.Data.FieldInfo discount_order = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "DISCOUNT_ORDER");

        /// <summary>
        /// Identifies the DELETE_FLAG field.
        /// </summary>
        public static Smark.Data.FieldInfo delete_flag = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "DELETE_FLAG");

        /// <summary>
        /// Identifies the OPER_ID field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_id = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "OPER_ID");

        /// <summary>
        /// Identifies the OPER_TIME field.
        /// </summary>
        public static Smark.Data.FieldInfo oper_time = new Smark.Data.FieldInfo("HOUSES_DISCOUNT", "OPER_TIME");
        #endregion

    }
    
}
