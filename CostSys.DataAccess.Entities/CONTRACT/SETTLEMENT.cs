/*
 * Holds one row of the CONTRACT_SETTLEMENT table as a change-tracked Smark.Data entity. Each
 * property reads or writes an m-prefixed backing field. Each setter also passes its column name to
 * EntityState.FieldChange, which marks that column as changed on the entity. The second partial
 * block adds one static FieldInfo per column, pairing the table name with the column name so code
 * can refer to a column through a typed field instead of a raw string. Setters do no validation or
 * arithmetic, so totals such as USABLE_SUM are stored exactly as the caller assigns them. The
 * column name appears as a string in both the setter and the FieldInfo, so renaming a column means
 * editing both.
 */
using Smark.Data;
using Smark.Data.Mappings;
using System;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    #region SETTLEMENT

    [Serializable]
    public partial class SETTLEMENT : DataObject, ISETTLEMENT
    {
        /// <summary>
        /// The string passed to FieldChange must stay identical to the SETTLEMENT_ID column string
        /// used by settlement_id below. Otherwise the change is recorded against a different field
        /// name.
        /// </summary>
        public virtual int SETTLEMENT_ID
        {
            get
            {
                return mSETTLEMENT_ID;
            }
            set
            {
                mSETTLEMENT_ID = value;
                // There is no comparison with the old value. Assigning the same number again still
                // marks the column as changed.
                this.EntityState.FieldChange("SETTLEMENT_ID");
            }
        }
        /// <summary>
        /// This is a text identifier kept alongside the integer SETTLEMENT_ID. The setter stores
        /// any string, including null or empty, without checks.
        /// </summary>
        public virtual string SETTLEMENT_DISPLAY_ID
        {
            get
            {
                return mSETTLEMENT_DISPLAY_ID;
            }
            set
            {
                mSETTLEMENT_DISPLAY_ID = value;
                this.EntityState.FieldChange("SETTLEMENT_DISPLAY_ID");
            }
        }
        /// <summary>
        /// OBJ_ID, COMPANY_ID and CONTRACT_ID are ints and cannot be null, so an unset link can
        /// only be recognised by its numeric value.
        /// </summary>
        public virtual int OBJ_ID
        {
            get { return mOBJ_ID; }
            set { mOBJ_ID = value; this.EntityState.FieldChange("OBJ_ID"); }
        }
        public virtual int COMPANY_ID
        {
            get { return mCOMPANY_ID; }
            set { mCOMPANY_ID = value; this.EntityState.FieldChange("COMPANY_ID"); }
        }
        /// <summary>
        /// SETTLEMENT_CDETAIL and SETTLEMENT_PLANDETAIL both carry a CONTRACT_ID column and a
        /// SETTLEMENT_ID column, so their rows can be matched to this one on either column.
        /// </summary>
        public virtual int CONTRACT_ID
        {
            get { return mCONTRACT_ID; }
            set { mCONTRACT_ID = value; this.EntityState.FieldChange("CONTRACT_ID"); }
        }
        public virtual string REMARK
        {
            get { return mREMARK; }
            set { mREMARK = value; this.EntityState.FieldChange("REMARK"); }
        }
        /// <summary>
        /// K2_FLAG is held as a string like the other flags here. Nothing restricts which values it
        /// may take.
        /// </summary>
        public virtual string K2_FLAG
        {
            get { return mK2_FLAG; }
            set { mK2_FLAG = value; this.EntityState.FieldChange("K2_FLAG"); }
        }
        /// <summary>
        /// K2_TIME is text, not a date type. It is not parsed, so whatever format the caller writes
        /// is what gets stored.
        /// </summary>
        public virtual string K2_TIME
        {
            get { return mK2_TIME; }
            set { mK2_TIME = value; this.EntityState.FieldChange("K2_TIME"); }
        }
        public virtual int OPER_ID
        {
            get { return mOPER_ID; }
            set { mOPER_ID = value; this.EntityState.FieldChange("OPER_ID"); }
        }
        /// <summary>
        /// OPER_TIME is text too, so any date ordering on it depends on the format written into it.
        /// The entity never stamps it by itself.
        /// </summary>
        public virtual string OPER_TIME
        {
            get { return mOPER_TIME; }
            set { mOPER_TIME = value; this.EntityState.FieldChange("OPER_TIME"); }
        }
        /// <summary>
        /// Setting DELETE_FLAG only changes the stored string and marks the column as changed. It
        /// removes nothing on its own.
        /// </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set { mDELETE_FLAG = value; this.EntityState.FieldChange("DELETE_FLAG"); }
        }
        /// <summary>
        /// The money amounts from here down are doubles. The setters apply no rounding, sign or
        /// range check, so negatives and fractions are stored as given.
        /// </summary>
        public virtual double CONTRACT_SUM
        {
            get { return mCONTRACT_SUM; }
            set { mCONTRACT_SUM = value; this.EntityState.FieldChange("CONTRACT_SUM"); }
        }
        public virtual double NOCOST_SUM
        {
            get { return mNOCOST_SUM; }
            set { mNOCOST_SUM = value; this.EntityState.FieldChange("NOCOST_SUM"); }
        }
        /// <summary>
        /// Nothing here derives USABLE_SUM from the other sums; the caller must compute and assign
        /// it. By the formula documented on usable_sum, NOCOST_SUM 1000 with APPLY_SUM 600 and
        /// WITHHOLD_SUM 50 gives 1000 - 650 = 350.
        /// </summary>
        public virtual double USABLE_SUM
        {
            get { return mUSABLE_SUM; }
            set { mUSABLE_SUM = value; this.EntityState.FieldChange("USABLE_SUM"); }
        }
        public virtual double CHANGE_DECLEAR_SUM
        {
            get { return mCHANGE_DECLEAR_SUM; }
            set { mCHANGE_DECLEAR_SUM = value; this.EntityState.FieldChange("CHANGE_DECLEAR_SUM"); }
        }
        public virtual double APPLY_SUM
        {
            get { return mAPPLY_SUM; }
            set { mAPPLY_SUM = value; this.EntityState.FieldChange("APPLY_SUM"); }
        }
        public virtual double WITHHOLD_SUM
        {
            get { return mWITHHOLD_SUM; }
            set { mWITHHOLD_SUM = value; this.EntityState.FieldChange("WITHHOLD_SUM"); }
        }
        public virtual double REAL_SUM
        {
            get { return mREAL_SUM; }
            set { mREAL_SUM = value; this.EntityState.FieldChange("REAL_SUM"); }
        }
        public virtual double REQUESTPAY_SUM
        {
            get { return mREQUESTPAY_SUM; }
            set { mREQUESTPAY_SUM = value; this.EntityState.FieldChange("REQUESTPAY_SUM"); }
        }
        public virtual double NOPAY_SUM
        {
            get { return mNOPAY_SUM; }
            set { mNOPAY_SUM = value; this.EntityState.FieldChange("NOPAY_SUM"); }
        }
        /// <summary>
        /// SETTLEMENT_CDETAIL has a column of the same name. Each entity stores its own copy, and
        /// setting one does not update the other.
        /// </summary>
        public virtual double NOAPPLY_SUM_ADJUST
        {
            get { return mNOAPPLY_SUM_ADJUST; }
            set { mNOAPPLY_SUM_ADJUST = value; this.EntityState.FieldChange("NOAPPLY_SUM_ADJUST"); }
        }
        public virtual double SEND_SUM
        {
            get { return mSEND_SUM; }
            set { mSEND_SUM = value; this.EntityState.FieldChange("SEND_SUM"); }
        }
        public virtual double AUTHORIZE_SUM
        {
            get { return mAUTHORIZE_SUM; }
            set { mAUTHORIZE_SUM = value; this.EntityState.FieldChange("AUTHORIZE_SUM"); }
        }
        /// <summary>
        /// HTJS_TYPE is a plain string. The setter accepts any text, not just the codes listed on
        /// htjs_type, so checking for a known type is left to the caller.
        /// </summary>
        public virtual string HTJS_TYPE
        {
            get { return mHTJS_TYPE; }
            set { mHTJS_TYPE = value; this.EntityState.FieldChange("HTJS_TYPE"); }
        }

        /// <summary>
        /// PROCESSID is stored as text and does not take part in any of the amount columns.
        /// </summary>
        public virtual string PROCESSID
        {
            get { return mPROCESSID; }
            set { mPROCESSID = value; this.EntityState.FieldChange("PROCESSID"); }
        }

    } //end of SETTLEMENT

    #endregion SETTLEMENT

    public partial class SETTLEMENT
    {

        /// <summary>
        /// Every descriptor in this block repeats the table name CONTRACT_SETTLEMENT. The lowercase
        /// field names mirror the properties above one for one.
        /// </summary>
        public static readonly FieldInfo settlement_id = new FieldInfo("CONTRACT_SETTLEMENT", "SETTLEMENT_ID");
        public static readonly FieldInfo settlement_display_id = new FieldInfo("CONTRACT_SETTLEMENT", "SETTLEMENT_DISPLAY_ID");
        /// <summary>
        /// 立项流程
        /// </summary>
        public static readonly FieldInfo obj_id = new FieldInfo("CONTRACT_SETTLEMENT", "OBJ_ID");
        /// <summary>
        /// 分公司
        /// </summary>
        public static readonly FieldInfo company_id = new FieldInfo("CONTRACT_SETTLEMENT", "COMPANY_ID");
        /// <summary>
        /// 合同ID
        /// </summary>
        public static readonly FieldInfo contract_id = new FieldInfo("CONTRACT_SETTLEMENT", "CONTRACT_ID");
        /// <summary>
        /// 变更说明
        /// </summary>
        public static readonly FieldInfo remark = new FieldInfo("CONTRACT_SETTLEMENT", "REMARK");
        /// <summary>
        /// 流程状态
        /// </summary>
        public static readonly FieldInfo k2_flag = new FieldInfo("CONTRACT_SETTLEMENT", "K2_FLAG");
        /// <summary>
        /// 完成审批时间
        /// </summary>
        public static readonly FieldInfo k2_time = new FieldInfo("CONTRACT_SETTLEMENT", "K2_TIME");
        /// <summary>
        /// 经办人
        /// </summary>
        public static readonly FieldInfo oper_id = new FieldInfo("CONTRACT_SETTLEMENT", "OPER_ID");
        /// <summary>
        /// 经办时间
        /// </summary>
        public static readonly FieldInfo oper_time = new FieldInfo("CONTRACT_SETTLEMENT", "OPER_TIME");
        /// <summary>
        /// 删除标志
        /// </summary>
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_SETTLEMENT", "DELETE_FLAG");
        /// <summary>
        /// 合同总价(零时不存)
        /// </summary>
        public static readonly FieldInfo contract_sum = new FieldInfo("CONTRACT_SETTLEMENT", "CONTRACT_SUM");
        /// <summary>
        /// 非策划外总额
        /// </summary>
        public static readonly FieldInfo nocost_sum = new FieldInfo("CONTRACT_SETTLEMENT", "NOCOST_SUM");
        /// <summary>
        /// NOCOST_SUM-(APPLY_SUM + WITHHOLD_SUM )
        /// </summary>
        public static readonly FieldInfo usable_sum = new FieldInfo("CONTRACT_SETTLEMENT", "USABLE_SUM");
        /// <summary>
        /// 变更洽商金额
        /// </summary>
        public static readonly FieldInfo change_declear_sum = new FieldInfo("CONTRACT_SETTLEMENT", "CHANGE_DECLEAR_SUM");
        /// <summary>
        /// 已报审总额
        /// </summary>
        public static readonly FieldInfo apply_sum = new FieldInfo("CONTRACT_SETTLEMENT", "APPLY_SUM");
        /// <summary>
        /// 预扣款
        /// </summary>
        public static readonly FieldInfo withhold_sum = new FieldInfo("CONTRACT_SETTLEMENT", "WITHHOLD_SUM");
        /// <summary>
        /// 已完成量（除去预付）
        /// </summary>
        public static readonly FieldInfo real_sum = new FieldInfo("CONTRACT_SETTLEMENT", "REAL_SUM");
        /// <summary>
        /// 已请款总额
        /// </summary>
        public static readonly FieldInfo requestpay_sum = new FieldInfo("CONTRACT_SETTLEMENT", "REQUESTPAY_SUM");
        /// <summary>
        /// 未付/缺工程款
        /// </summary>
        public static readonly FieldInfo nopay_sum = new FieldInfo("CONTRACT_SETTLEMENT", "NOPAY_SUM");
        /// <summary>
        /// 调整后未完成量
        /// </summary>
        public static readonly FieldInfo noapply_sum_adjust = new FieldInfo("CONTRACT_SETTLEMENT", "NOAPPLY_SUM_ADJUST");
        /// <summary>
        /// 已送审总额
        /// </summary>
        public static readonly FieldInfo send_sum = new FieldInfo("CONTRACT_SETTLEMENT", "SEND_SUM");
        /// <summary>
        /// 已批准总额
        /// </summary>
        public static readonly FieldInfo authorize_sum = new FieldInfo("CONTRACT_SETTLEMENT", "AUTHORIZE_SUM");
        /// <summary>
        /// 合同结算类型(LVL:已完成量审核;IED:审定已付率;CA:竣工结算;CAR：竣工结算已付100%预留质保金5%)
        /// </summary>
        public static readonly FieldInfo htjs_type = new FieldInfo("CONTRACT_SETTLEMENT", "HTJS_TYPE");
        /// <summary>
        /// 工作流实际流程ID
        /// </summary>
        public static readonly FieldInfo processid = new FieldInfo("CONTRACT_SETTLEMENT", "PROCESSID");
    }
}
