/*
 * Holds one row of CONTRACT_WEEKPLAN, a plan record with a date span in BEGIN_DATE and END_DATE.
 * It also carries cash figures (BANK_SAVE, PLAN_IN, PLAN_OUT, LASTWEEK_PAID, PLAN_BALANCE) and
 * workflow columns (K2_FLAG, K2_TIME, WEEKPLAN_TYPE, PROCESSID). Each setter stores the value and
 * then calls EntityState.FieldChange with the column name, so assigning a property is what marks
 * it as changed. WEEKPLAN_BANK and WEEKPLAN_INCOME rows point back to a plan through their own
 * WEEKPLAN_ID column. The static FieldInfo block names each column on CONTRACT_WEEKPLAN.
 */
using Smark.Data;
using Smark.Data.Mappings;
using System;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    #region WEEKPLAN

    [Serializable]
    public partial class WEEKPLAN : DataObject, IWEEKPLAN
    {
        /// <summary>
        /// Child rows in WEEKPLAN_BANK and WEEKPLAN_INCOME copy this integer into their
        /// WEEKPLAN_ID.
        /// </summary>
        public virtual int WEEKPLAN_ID
        {
            get
            {
                return mWEEKPLAN_ID;
            }
            set
            {
                mWEEKPLAN_ID = value;
                // Like every setter here, this one marks the column as changed even when the value
                // is the same as before.
                this.EntityState.FieldChange("WEEKPLAN_ID");
            }
        }

        /// <summary>
        /// WEEKPLAN_DISPLAY_ID is a text identifier alongside the integer WEEKPLAN_ID. Any string,
        /// including null or empty, is stored.
        /// </summary>
        public virtual string WEEKPLAN_DISPLAY_ID
        {
            get { return mWEEKPLAN_DISPLAY_ID; }
            set { mWEEKPLAN_DISPLAY_ID = value; this.EntityState.FieldChange("WEEKPLAN_DISPLAY_ID"); }
        }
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
        /// BEGIN_DATE and END_DATE are strings, so no parsing happens. Nothing checks that the
        /// start is not after the end.
        /// </summary>
        public virtual string BEGIN_DATE
        {
            get { return mBEGIN_DATE; }
            set { mBEGIN_DATE = value; this.EntityState.FieldChange("BEGIN_DATE"); }
        }
        public virtual string END_DATE
        {
            get { return mEND_DATE; }
            set { mEND_DATE = value; this.EntityState.FieldChange("END_DATE"); }
        }
        /// <summary>
        /// BANK_SAVE is a single stored total. WEEKPLAN_BANK rows each carry a BANK_BALANCE, but
        /// nothing in this class adds them up into BANK_SAVE.
        /// </summary>
        public virtual double BANK_SAVE
        {
            get { return mBANK_SAVE; }
            set { mBANK_SAVE = value; this.EntityState.FieldChange("BANK_SAVE"); }
        }
        /// <summary>
        /// PLAN_IN is likewise not summed here from WEEKPLAN_INCOME.INCOME_SUM; callers assign it.
        /// </summary>
        public virtual double PLAN_IN
        {
            get { return mPLAN_IN; }
            set { mPLAN_IN = value; this.EntityState.FieldChange("PLAN_IN"); }
        }
        public virtual double PLAN_OUT
        {
            get { return mPLAN_OUT; }
            set { mPLAN_OUT = value; this.EntityState.FieldChange("PLAN_OUT"); }
        }
        /// <summary>
        /// LASTWEEK_PAID is a stored figure with no link to any other property in this class.
        /// </summary>
        public virtual double LASTWEEK_PAID
        {
            get { return mLASTWEEK_PAID; }
            set { mLASTWEEK_PAID = value; this.EntityState.FieldChange("LASTWEEK_PAID"); }
        }
        /// <summary>
        /// PLAN_BALANCE is stored, not computed. By the formula documented on plan_balance, a book
        /// balance of 500 plus PLAN_IN 200 minus PLAN_OUT 300 gives 400. If an input changes
        /// without this being reassigned, the stored value no longer matches.
        /// </summary>
        public virtual double PLAN_BALANCE
        {
            get { return mPLAN_BALANCE; }
            set { mPLAN_BALANCE = value; this.EntityState.FieldChange("PLAN_BALANCE"); }
        }
        public virtual int OPER_ID
        {
            get { return mOPER_ID; }
            set { mOPER_ID = value; this.EntityState.FieldChange("OPER_ID"); }
        }
        public virtual string OPER_TIME
        {
            get { return mOPER_TIME; }
            set { mOPER_TIME = value; this.EntityState.FieldChange("OPER_TIME"); }
        }
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set { mDELETE_FLAG = value; this.EntityState.FieldChange("DELETE_FLAG"); }
        }
        /// <summary>
        /// K2_FLAG, K2_TIME and PROCESSID follow the same pattern as on SETTLEMENT, with K2_TIME
        /// again held as text.
        /// </summary>
        public virtual string K2_FLAG
        {
            get { return mK2_FLAG; }
            set { mK2_FLAG = value; this.EntityState.FieldChange("K2_FLAG"); }
        }
        public virtual string K2_TIME
        {
            get { return mK2_TIME; }
            set { mK2_TIME = value; this.EntityState.FieldChange("K2_TIME"); }
        }
        public virtual string REMARK
        {
            get { return mREMARK; }
            set { mREMARK = value; this.EntityState.FieldChange("REMARK"); }
        }
        /// <summary>
        /// WEEKPLAN_TYPE is a string even though its documented values are numbers. Tests on it
        /// must compare with the text "1" or "2", not with an int.
        /// </summary>
        public virtual string WEEKPLAN_TYPE
        {
            get { return mWEEKPLAN_TYPE; }
            set { mWEEKPLAN_TYPE = value; this.EntityState.FieldChange("WEEKPLAN_TYPE"); }
        }
        public virtual string PROCESSID
        {
            get { return mPROCESSID; }
            set { mPROCESSID = value; this.EntityState.FieldChange("PROCESSID"); }
        }
    } //end of WEEKPLAN

    #endregion WEEKPLAN
    public partial class WEEKPLAN
    {

        /// <summary>
        /// The field weekplan_id here and the fields of the same name on WEEKPLAN_BANK and
        /// WEEKPLAN_INCOME share a column name but name different tables.
        /// </summary>
        public static readonly FieldInfo weekplan_id = new FieldInfo("CONTRACT_WEEKPLAN", "WEEKPLAN_ID");
        /// <summary>
        /// 项目编号
        /// </summary>
        public static readonly FieldInfo weekplan_display_id = new FieldInfo("CONTRACT_WEEKPLAN", "WEEKPLAN_DISPLAY_ID");
        /// <summary>
        /// 立项流程
        /// </summary>
        public static readonly FieldInfo obj_id = new FieldInfo("CONTRACT_WEEKPLAN", "OBJ_ID");
        /// <summary>
        /// 分公司
        /// </summary>
        public static readonly FieldInfo company_id = new FieldInfo("CONTRACT_WEEKPLAN", "COMPANY_ID");
        /// <summary>
        /// 日期区间起
        /// </summary>
        public static readonly FieldInfo begin_date = new FieldInfo("CONTRACT_WEEKPLAN", "BEGIN_DATE");
        /// <summary>
        /// 日期区间止
        /// </summary>
        public static readonly FieldInfo end_date = new FieldInfo("CONTRACT_WEEKPLAN", "END_DATE");
        /// <summary>
        /// 银行存款总金额(根据银行存款明细自动汇总：获取单位的最新可用余额)
        /// </summary>
        public static readonly FieldInfo bank_save = new FieldInfo("CONTRACT_WEEKPLAN", "BANK_SAVE");
        /// <summary>
        /// 计划收入（与进度计划的不一致）财政拨款、投标款等
        /// </summary>
        public static readonly FieldInfo plan_in = new FieldInfo("CONTRACT_WEEKPLAN", "PLAN_IN");
        /// <summary>
        /// 计划支出（审批）
        /// </summary>
        public static readonly FieldInfo plan_out = new FieldInfo("CONTRACT_WEEKPLAN", "PLAN_OUT");
        /// <summary>
        /// 上周支付工程款（根据记账明细付款汇总）
        /// </summary>
        public static readonly FieldInfo lastweek_paid = new FieldInfo("CONTRACT_WEEKPLAN", "LASTWEEK_PAID");
        /// <summary>
        /// 计划差额（计划缺口）当前账面余额+计划收入-计划支出
        /// </summary>
        public static readonly FieldInfo plan_balance = new FieldInfo("CONTRACT_WEEKPLAN", "PLAN_BALANCE");
        /// <summary>
        /// 经办人
        /// </summary>
        public static readonly FieldInfo oper_id = new FieldInfo("CONTRACT_WEEKPLAN", "OPER_ID");
        /// <summary>
        /// 经办时间
        /// </summary>
        public static readonly FieldInfo oper_time = new FieldInfo("CONTRACT_WEEKPLAN", "OPER_TIME");
        /// <summary>
        /// 删除标志
        /// </summary>
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_WEEKPLAN", "DELETE_FLAG");
        /// <summary>
        /// 流程状态
        /// </summary>
        public static readonly FieldInfo k2_flag = new FieldInfo("CONTRACT_WEEKPLAN", "K2_FLAG");
        /// <summary>
        /// 完成审批时间
        /// </summary>
        public static readonly FieldInfo k2_time = new FieldInfo("CONTRACT_WEEKPLAN", "K2_TIME");
        /// <summary>
        /// 意见
        /// </summary>
        public static readonly FieldInfo remark = new FieldInfo("CONTRACT_WEEKPLAN", "REMARK");
        /// <summary>
        /// 工作流类型(1主管领导协调现金流；2财务负责人现金流会审)
        /// </summary>
        public static readonly FieldInfo weekplan_type = new FieldInfo("CONTRACT_WEEKPLAN", "WEEKPLAN_TYPE");
        /// <summary>
        /// 工作流实际流程ID
        /// </summary>
        public static readonly FieldInfo processid = new FieldInfo("CONTRACT_WEEKPLAN", "PROCESSID");
    }
}
