/*
 * Holds one payment-request record as a DataObject. Each property wraps a backing field and
 * reports writes by column name, and each column also has a static FieldInfo naming the
 * CONTRACT_REQUESTPAY table. Every setter stores the value and then calls EntityState.FieldChange
 * with the column's name, so the base class's change tracking sees which columns were written.
 * Getters return the stored value unchanged, so an unset int or double reads as 0 and an unset
 * string as null. Flags, times, rates and codes are all plain strings, and the class neither
 * parses nor checks them.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 付款申请表
    /// </summary>
    [global::System.Serializable]
    public partial class REQUESTPAY : DataObject, IREQUESTPAY
    {
        /// <summary>
        /// 付款申请ID
        /// </summary>
        public virtual int REQUESTPAY_ID
        {
            get { return mREQUESTPAY_ID; }
            // The setter assigns first and then calls FieldChange, and it does so even when the
            // new value equals the old one, so any write marks REQUESTPAY_ID as changed. The
            // string passed must match the column name used by requestpay_id below. Every property
            // in this class follows the same pattern.
            set { mREQUESTPAY_ID = value; EntityState.FieldChange("REQUESTPAY_ID"); }
        }

        /// <summary>
        /// 付款申请编号
        /// </summary>
        public virtual string REQUESTPAY_DISPLAY_ID
        {
            get { return mREQUESTPAY_DISPLAY_ID; }
            // No format or uniqueness check happens here. Whatever string the caller writes,
            // including null or empty, is stored and flagged as changed.
            set { mREQUESTPAY_DISPLAY_ID = value; EntityState.FieldChange("REQUESTPAY_DISPLAY_ID"); }
        }

        /// <summary>
        /// 所属项目
        /// </summary>
        public virtual int OBJ_ID
        {
            get { return mOBJ_ID; }
            // OBJ_ID and COMPANY_ID are plain ints, and this class checks no link for them. An
            // unset value reads as 0, which callers cannot tell apart from an explicit 0.
            set { mOBJ_ID = value; EntityState.FieldChange("OBJ_ID"); }
        }

        /// <summary>
        /// 所属公司
        /// </summary>
        public virtual int COMPANY_ID
        {
            get { return mCOMPANY_ID; }
            set { mCOMPANY_ID = value; EntityState.FieldChange("COMPANY_ID"); }
        }

        /// <summary>
        /// 合同ID
        /// </summary>
        public virtual int CONTRACT_ID
        {
            get { return mCONTRACT_ID; }
            // CONTRACT_ID is an int even when a request has no contract. The class does not tie it
            // to NO_CONTRACT_FLAG, so keeping the two consistent is left to callers.
            set { mCONTRACT_ID = value; EntityState.FieldChange("CONTRACT_ID"); }
        }

        /// <summary>
        /// 无合同付款标志
        /// </summary>
        public virtual string NO_CONTRACT_FLAG
        {
            get { return mNO_CONTRACT_FLAG; }
            set { mNO_CONTRACT_FLAG = value; EntityState.FieldChange("NO_CONTRACT_FLAG"); }
        }

        /// <summary>
        /// 付款申请类型 付款 预付款
        /// </summary>
        public virtual string REQUESTPAY_TYPE
        {
            get { return mREQUESTPAY_TYPE; }
            // REQUESTPAY_TYPE and SUBITEM hold free text. No list of allowed values is enforced
            // here, so a misspelt type is stored exactly as given.
            set { mREQUESTPAY_TYPE = value; EntityState.FieldChange("REQUESTPAY_TYPE"); }
        }

        /// <summary>
        /// 付款申请子类型 采购类/非采购类、预付款类／进度款类、付货款／工程款／联合体付款.
        /// </summary>
        public virtual string SUBITEM
        {
            get { return mSUBITEM; }
            set { mSUBITEM = value; EntityState.FieldChange("SUBITEM"); }
        }

        /// <summary>
        /// 工、料、机产值(物资采购类暂时没有该值) 
        /// </summary>
        public virtual double PRODUCTION_VALUE
        {
            get { return mPRODUCTION_VALUE; }
            // When no production value applies, this double reads as 0 rather than null, so
            // callers cannot tell 0 apart from no value.
            set { mPRODUCTION_VALUE = value; EntityState.FieldChange("PRODUCTION_VALUE"); }
        }

        /// <summary>
        /// 代扣标志
        /// </summary>
        public virtual string WITHHOLD_FLAG
        {
            get { return mWITHHOLD_FLAG; }
            // WITHHOLD_FLAG and WITHHOLD_SUM are set independently. The class does not zero the
            // sum when the flag says there is no withholding.
            set { mWITHHOLD_FLAG = value; EntityState.FieldChange("WITHHOLD_FLAG"); }
        }

        /// <summary>
        /// 申请付款金额
        /// </summary>
        public virtual double REQUESTPAY_SUM
        {
            get { return mREQUESTPAY_SUM; }
            // Amounts in this class are double, which is binary floating point. For example, 0.1 +
            // 0.2 reads back as 0.30000000000000004, so code comparing sums such as
            // REQUESTPAY_SUM, WITHHOLD_SUM and REAL_SUM for equality needs rounding or a
            // tolerance.
            set { mREQUESTPAY_SUM = value; EntityState.FieldChange("REQUESTPAY_SUM"); }
        }

        /// <summary>
        /// 代扣金额
        /// </summary>
        public virtual double WITHHOLD_SUM
        {
            get { return mWITHHOLD_SUM; }
            set { mWITHHOLD_SUM = value; EntityState.FieldChange("WITHHOLD_SUM"); }
        }

        /// <summary>
        /// 实付金额
        /// </summary>
        public virtual double REAL_SUM
        {
            get { return mREAL_SUM; }
            // REAL_SUM is not computed from the other sums. Setting REQUESTPAY_SUM to 100 and
            // WITHHOLD_SUM to 20 leaves REAL_SUM at whatever was last written, not 80, so callers
            // must set it themselves.
            set { mREAL_SUM = value; EntityState.FieldChange("REAL_SUM"); }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string REMARK
        {
            get { return mREMARK; }
            set { mREMARK = value; EntityState.FieldChange("REMARK"); }
        }

        /// <summary>
        /// OA流程是否已审批结束 0－未结束 1－结束
        /// </summary>
        public virtual string K2_FLAG
        {
            get { return mK2_FLAG; }
            // K2_FLAG is stored as text. Any string other than the two values in the summary is
            // accepted without complaint.
            set { mK2_FLAG = value; EntityState.FieldChange("K2_FLAG"); }
        }

        /// <summary>
        /// OA流程完成时间
        /// </summary>
        public virtual string K2_TIME
        {
            get { return mK2_TIME; }
            // K2_TIME and OPER_TIME are strings, not DateTime, so their format is whatever the
            // writer chose. Sorting or comparing them as text works only if every writer uses the
            // same fixed-width format.
            set { mK2_TIME = value; EntityState.FieldChange("K2_TIME"); }
        }

        /// <summary>
        /// 被删除标志，1-正常，0-删除
        /// </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            // Setting DELETE_FLAG is an ordinary column write through the same change tracking.
            // Nothing in this class removes the row, so readers must filter on the flag.
            set { mDELETE_FLAG = value; EntityState.FieldChange("DELETE_FLAG"); }
        }

        /// <summary>
        /// 当前操作人ID
        /// </summary>
        public virtual int OPER_ID
        {
            get { return mOPER_ID; }
            // Nothing in this class fills OPER_ID or OPER_TIME, so each save that should record
            // the operator has to set both explicitly.
            set { mOPER_ID = value; EntityState.FieldChange("OPER_ID"); }
        }

        /// <summary>
        /// 当前操作时间
        /// </summary>
        public virtual string OPER_TIME
        {
            get { return mOPER_TIME; }
            set { mOPER_TIME = value; EntityState.FieldChange("OPER_TIME"); }
        }

        /// <summary>
        /// 申请金额
        /// </summary>
        public virtual double APPLY_SUM
        {
            get { return mAPPLY_SUM; }
            // APPLY_SUM is a separate column from REQUESTPAY_SUM, and neither setter updates the
            // other.
            set { mAPPLY_SUM = value; EntityState.FieldChange("APPLY_SUM"); }
        }

        /// <summary>
        /// 外包队伍名称
        /// </summary>
        public virtual string PARTNERB_UNIT
        {
            get { return mPARTNERB_UNIT; }
            set { mPARTNERB_UNIT = value; EntityState.FieldChange("PARTNERB_UNIT"); }
        }

        /// <summary>
        /// 开户行
        /// </summary>
        public virtual string BANK_ACCOUNTB
        {
            get { return mBANK_ACCOUNTB; }
            // Bank details are free strings with no format check. Keeping account numbers as
            // strings preserves leading zeros that an integer type would drop.
            set { mBANK_ACCOUNTB = value; EntityState.FieldChange("BANK_ACCOUNTB"); }
        }

        /// <summary>
        /// 银行帐号
        /// </summary>
        public virtual string PARTNERB_CARD_NO
        {
            get { return mPARTNERB_CARD_NO; }
            set { mPARTNERB_CARD_NO = value; EntityState.FieldChange("PARTNERB_CARD_NO"); }
        }

        /// <summary>
        /// 是否生成周计划标识 0-未生成 1-已生成
        /// </summary>
        public virtual string WEEKPLAN_FLAG
        {
            get { return mWEEKPLAN_FLAG; }
            // Like K2_FLAG, this flag is stored as text, and values other than the two in the
            // summary pass through unchecked.
            set { mWEEKPLAN_FLAG = value; EntityState.FieldChange("WEEKPLAN_FLAG"); }
        }

        /// <summary>
        /// 累计产值
        /// </summary>
        public virtual double TOTAL_PRODUCTION_VALUE
        {
            get { return mTOTAL_PRODUCTION_VALUE; }
            // The TOTAL_ columns are stored values, not sums computed from other rows. The class
            // never adds REAL_SUM into TOTAL_REAL_SUM or PRODUCTION_VALUE into
            // TOTAL_PRODUCTION_VALUE, so these totals change only when a caller writes them.
            set { mTOTAL_PRODUCTION_VALUE = value; EntityState.FieldChange("TOTAL_PRODUCTION_VALUE"); }
        }

        /// <summary>
        /// 累计实付金额
        /// </summary>
        public virtual double TOTAL_REAL_SUM
        {
            get { return mTOTAL_REAL_SUM; }
            set { mTOTAL_REAL_SUM = value; EntityState.FieldChange("TOTAL_REAL_SUM"); }
        }

        /// <summary>
        /// 累计代扣金额
        /// </summary>
        public virtual double TOTAL_WITHHOLD_SUM
        {
            get { return mTOTAL_WITHHOLD_SUM; }
            set { mTOTAL_WITHHOLD_SUM = value; EntityState.FieldChange("TOTAL_WITHHOLD_SUM"); }
        }

        /// <summary>
        /// 累计付款金额
        /// </summary>
        public virtual double TOTAL_PAY_SUM
        {
            get { return mTOTAL_PAY_SUM; }
            set { mTOTAL_PAY_SUM = value; EntityState.FieldChange("TOTAL_PAY_SUM"); }
        }

        /// <summary>
        /// 个体户标志
        /// </summary>
        public virtual string PERSON_FLAG
        {
            get { return mPERSON_FLAG; }
            set { mPERSON_FLAG = value; EntityState.FieldChange("PERSON_FLAG"); }
        }

        /// <summary>
        /// 合伙客户端类型
        /// </summary>
        public virtual string HS_TYPE
        {
            get { return mHS_TYPE; }
            // The HS_ and SZ_ type and name fields are four independent strings. None is derived
            // from or checked against another.
            set { mHS_TYPE = value; EntityState.FieldChange("HS_TYPE"); }
        }

        /// <summary>
        /// 实自有客户端类型
        /// </summary>
        public virtual string SZ_TYPE
        {
            get { return mSZ_TYPE; }
            set { mSZ_TYPE = value; EntityState.FieldChange("SZ_TYPE"); }
        }

        /// <summary>
        /// 合伙客户端名称
        /// </summary>
        public virtual string HS_NAME
        {
            get { return mHS_NAME; }
            set { mHS_NAME = value; EntityState.FieldChange("HS_NAME"); }
        }

        /// <summary>
        /// 实自有客户端名称
        /// </summary>
        public virtual string SZ_NAME
        {
            get { return mSZ_NAME; }
            set { mSZ_NAME = value; EntityState.FieldChange("SZ_NAME"); }
        }

        /// <summary>
        /// 付款类型
        /// </summary>
        public virtual string PAYMENT_TYPE
        {
            get { return mPAYMENT_TYPE; }
            set { mPAYMENT_TYPE = value; EntityState.FieldChange("PAYMENT_TYPE"); }
        }

        /// <summary>
        /// 汇率
        /// </summary>
        public virtual string RATE
        {
            get { return mRATE; }
            // RATE holds a number as a string, so any arithmetic needs parsing first. Parsing
            // without a fixed culture can read a decimal comma or point differently on different
            // machines.
            set { mRATE = value; EntityState.FieldChange("RATE"); }
        }

        /// <summary>
        /// 批准应付金额
        /// </summary>
        public virtual double APPROVED_PAYABLE_SUM
        {
            get { return mAPPROVED_PAYABLE_SUM; }
            // APPROVED_PAYABLE_SUM is stored independently of APPLY_SUM and REQUESTPAY_SUM, and
            // the class does not cap it at either.
            set { mAPPROVED_PAYABLE_SUM = value; EntityState.FieldChange("APPROVED_PAYABLE_SUM"); }
        }

        /// <summary>
        /// 甲方名称
        /// </summary>
        public virtual string PARTNERA_UNIT
        {
            get { return mPARTNERA_UNIT; }
            set { mPARTNERA_UNIT = value; EntityState.FieldChange("PARTNERA_UNIT"); }
        }

        ///<summary>
        /// 合同开户行
        /// </summary>
        public string BANK_ACCOUNTB_CONTRACT
        {
            // This property and the others down to ACCOUNT_CYCLE are not virtual, unlike most
            // above, so a derived class cannot override them. They still report changes through
            // FieldChange in the same way.
            get { return mBANK_ACCOUNTB_CONTRACT; }
            set { mBANK_ACCOUNTB_CONTRACT = value; EntityState.FieldChange("BANK_ACCOUNTB_CONTRACT"); }
        }

        ///<summary>
        /// 合同银行账号
        /// </summary>
        public string PARTNERB_CARD_NO_CONTRACT
        {
            // These contract-side bank details are kept apart from BANK_ACCOUNTB and
            // PARTNERB_CARD_NO. Writing one pair never updates the other.
            get { return mPARTNERB_CARD_NO_CONTRACT; }
            set { mPARTNERB_CARD_NO_CONTRACT = value; EntityState.FieldChange("PARTNERB_CARD_NO_CONTRACT"); }
        }

        ///<summary>
        /// 采供商SAPID
        /// </summary>
        public string SUPPLY_SAP_ID
        {
            get { return mSUPPLY_SAP_ID; }
            set { mSUPPLY_SAP_ID = value; EntityState.FieldChange("SUPPLY_SAP_ID"); }
        }

        ///<summary>
        /// 是否是采购合同
        /// </summary>
        public string ISPURCHASE
        {
            get { return mISPURCHASE; }
            set { mISPURCHASE = value; EntityState.FieldChange("ISPURCHASE"); }
        }

        ///<summary>
        /// 采购合同ID
        /// </summary>
        public string PURCHASE_ID
        {
            // PURCHASE_ID is a string while CONTRACT_ID is an int, so matching it against an
            // integer key needs a conversion that can fail on non-numeric text.
            get { return mPURCHASE_ID; }
            set { mPURCHASE_ID = value; EntityState.FieldChange("PURCHASE_ID"); }
        }

        ///<summary>
        /// 是否是预付款
        /// </summary>
        public string ISPREPAID
        {
            // ISPREPAID is kept apart from REQUESTPAY_TYPE, and the class does not keep the two in
            // step.
            get { return mISPREPAID; }
            set { mISPREPAID = value; EntityState.FieldChange("ISPREPAID"); }
        }

        ///<summary>
        /// 累计抵赞实付金额
        /// </summary>
        public double TOTAL_DD_REAL_SUM
        {
            // Like the other TOTAL_ columns, the TOTAL_DD_ sums hold only what callers write, with
            // no accumulation here.
            get { return mTOTAL_DD_REAL_SUM; }
            set { mTOTAL_DD_REAL_SUM = value; EntityState.FieldChange("TOTAL_DD_REAL_SUM"); }
        }

        ///<summary>
        /// 累计抵赞申请金额
        /// </summary>
        public double TOTAL_DD_APPLY_SUM
        {
            get { return mTOTAL_DD_APPLY_SUM; }
            set { mTOTAL_DD_APPLY_SUM = value; EntityState.FieldChange("TOTAL_DD_APPLY_SUM"); }
        }

        ///<summary>
        /// 账期
        /// </summary>
        public string ACCOUNT_CYCLE
        {
            get { return mACCOUNT_CYCLE; }
            set { mACCOUNT_CYCLE = value; EntityState.FieldChange("ACCOUNT_CYCLE"); }
        }

        /// <summary>
        /// 流程id
        /// </summary>
        public virtual string PROCESSID
        {
            get { return mPROCESSID; }
            set { mPROCESSID = value; EntityState.FieldChange("PROCESSID"); }
        }

        /// <summary>
        /// 税率
        /// </summary>
        public virtual string TAXRATE
        {
            // TAXAMOUNT is not derived from TAXRATE. For example, a 13% rate on an amount of 100
            // does not set TAXAMOUNT to 13; a caller has to write it.
            get { return mTAXRATE; }
            set { mTAXRATE = value; EntityState.FieldChange("TAXRATE"); }
        }

        /// <summary>
        /// 税额
        /// </summary>
        public virtual double TAXAMOUNT
        {
            get { return mTAXAMOUNT; }
            set { mTAXAMOUNT = value; EntityState.FieldChange("TAXAMOUNT"); }
        }

        /// <summary>
        /// 付款摘要
        /// </summary>
        public virtual string FKZY
        {
            get { return mFKZY; }
            set { mFKZY = value; EntityState.FieldChange("FKZY"); }
        }

        /// <summary>
        /// 资金来源
        /// </summary>
        public virtual string PAY_SOURCE
        {
            get { return mPAY_SOURCE; }
            set { mPAY_SOURCE = value; EntityState.FieldChange("PAY_SOURCE"); }
        }

        /// <summary>
        /// 凭证同步状态
        /// </summary>
        public virtual string NCC_STATUS
        {
            // NCC_STATUS is free text, and this class sets it only when a caller writes it.
            get { return mNCC_STATUS; }
            set { mNCC_STATUS = value; EntityState.FieldChange("NCC_STATUS"); }
        }

        /// <summary>
        /// 凭证同步次数
        /// </summary>
        public virtual int NCC_COUNT
        {
            // Nothing here increments NCC_COUNT, so any retry count is kept only by callers
            // writing the new value. An increment past int.MaxValue wraps to int.MinValue unless
            // it is done in a checked context.
            get { return mNCC_COUNT; }
            set { mNCC_COUNT = value; EntityState.FieldChange("NCC_COUNT"); }
        }

        /// <summary>
        /// 资产类型
        /// </summary>
        public virtual string ASSET_TYPE
        {
            get { return mASSET_TYPE; }
            set { mASSET_TYPE = value; EntityState.FieldChange("ASSET_TYPE"); }
        }

        #region 字段信息
        /// <summary>
        /// Each static FieldInfo pairs the table name with one column name. These are built once
        /// when the type is initialised and shared by all instances, so renaming a column means
        /// changing both this string and the one passed to FieldChange in its setter.
        /// </summary>
        public static readonly FieldInfo requestpay_id = new FieldInfo("CONTRACT_REQUESTPAY", "REQUESTPAY_ID");
        public static readonly FieldInfo requestpay_display_id = new FieldInfo("CONTRACT_REQUESTPAY", "REQUESTPAY_DISPLAY_ID");
        public static readonly FieldInfo obj_id = new FieldInfo("CONTRACT_REQUESTPAY", "OBJ_ID");
        public static readonly FieldInfo company_id = new FieldInfo("CONTRACT_REQUESTPAY", "COMPANY_ID");
        public static readonly FieldInfo contract_id = new FieldInfo("CONTRACT_REQUESTPAY", "CONTRACT_ID");
        public static readonly FieldInfo no_contract_flag = new FieldInfo("CONTRACT_REQUESTPAY", "NO_CONTRACT_FLAG");
        public static readonly FieldInfo requestpay_type = new FieldInfo("CONTRACT_REQUESTPAY", "REQUESTPAY_TYPE");
        public static readonly FieldInfo subitem = new FieldInfo("CONTRACT_REQUESTPAY", "SUBITEM");
        public static readonly FieldInfo production_value = new FieldInfo("CONTRACT_REQUESTPAY", "PRODUCTION_VALUE");
        public static readonly FieldInfo withhold_flag = new FieldInfo("CONTRACT_REQUESTPAY", "WITHHOLD_FLAG");
        public static readonly FieldInfo requestpay_sum = new FieldInfo("CONTRACT_REQUESTPAY", "REQUESTPAY_SUM");
        public static readonly FieldInfo withhold_sum = new FieldInfo("CONTRACT_REQUESTPAY", "WITHHOLD_SUM");
        public static readonly FieldInfo real_sum = new FieldInfo("CONTRACT_REQUESTPAY", "REAL_SUM");
        public static readonly FieldInfo remark = new FieldInfo("CONTRACT_REQUESTPAY", "REMARK");
        public static readonly FieldInfo k2_flag = new FieldInfo("CONTRACT_REQUESTPAY", "K2_FLAG");
        public static readonly FieldInfo k2_time = new FieldInfo("CONTRACT_REQUESTPAY", "K2_TIME");
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_REQUESTPAY", "DELETE_FLAG");
        public static readonly FieldInfo oper_id = new FieldInfo("CONTRACT_REQUESTPAY", "OPER_ID");
        public static readonly FieldInfo oper_time = new FieldInfo("CONTRACT_REQUESTPAY", "OPER_TIME");
        public static readonly FieldInfo apply_sum = new FieldInfo("CONTRACT_REQUESTPAY", "APPLY_SUM");
        public static readonly FieldInfo partnerb_unit = new FieldInfo("CONTRACT_REQUESTPAY", "PARTNERB_UNIT");
        public static readonly FieldInfo bank_accountb = new FieldInfo("CONTRACT_REQUESTPAY", "BANK_ACCOUNTB");
        public static readonly FieldInfo partnerb_card_no = new FieldInfo("CONTRACT_REQUESTPAY", "PARTNERB_CARD_NO");
        public static readonly FieldInfo weekplan_flag = new FieldInfo("CONTRACT_REQUESTPAY", "WEEKPLAN_FLAG");
        public static readonly FieldInfo total_production_value = new FieldInfo("CONTRACT_REQUESTPAY", "TOTAL_PRODUCTION_VALUE");
        public static readonly FieldInfo total_real_sum = new FieldInfo("CONTRACT_REQUESTPAY", "TOTAL_REAL_SUM");
        public static readonly FieldInfo total_withhold_sum = new FieldInfo("CONTRACT_REQUESTPAY", "TOTAL_WITHHOLD_SUM");
        public static readonly FieldInfo total_pay_sum = new FieldInfo("CONTRACT_REQUESTPAY", "TOTAL_PAY_SUM");
        public static readonly FieldInfo person_flag = new FieldInfo("CONTRACT_REQUESTPAY", "PERSON_FLAG");
        public static readonly FieldInfo hs_type = new FieldInfo("CONTRACT_REQUESTPAY", "HS_TYPE");
        public static readonly FieldInfo sz_type = new FieldInfo("CONTRACT_REQUESTPAY", "SZ_TYPE");
        public static readonly FieldInfo hs_name = new FieldInfo("CONTRACT_REQUESTPAY", "HS_NAME");
        public static readonly FieldInfo sz_name = new FieldInfo("CONTRACT_REQUESTPAY", "SZ_NAME");
        public static readonly FieldInfo payment_type = new FieldInfo("CONTRACT_REQUESTPAY", "PAYMENT_TYPE");
        public static readonly FieldInfo rate = new FieldInfo("CONTRACT_REQUESTPAY", "RATE");
        public static readonly FieldInfo approved_payable_sum = new FieldInfo("CONTRACT_REQUESTPAY", "APPROVED_PAYABLE_SUM");
        public static readonly FieldInfo partnera_unit = new FieldInfo("CONTRACT_REQUESTPAY", "PARTNERA_UNIT");
        public static readonly FieldInfo bank_accountb_contract = new FieldInfo("CONTRACT_REQUESTPAY", "BANK_ACCOUNTB_CONTRACT");
        public static readonly FieldInfo partnerb_card_no_contract = new FieldInfo("CONTRACT_REQUESTPAY", "PARTNERB_CARD_NO_CONTRACT");
        public static readonly FieldInfo supply_sap_id = new FieldInfo("CONTRACT_REQUESTPAY", "SUPPLY_SAP_ID");
        public static readonly FieldInfo ispurchase = new FieldInfo("CONTRACT_REQUESTPAY", "ISPURCHASE");
        public static readonly FieldInfo purchase_id = new FieldInfo("CONTRACT_REQUESTPAY", "PURCHASE_ID");
        public static readonly FieldInfo isprepaid = new FieldInfo("CONTRACT_REQUESTPAY", "ISPREPAID");
        public static readonly FieldInfo total_dd_real_sum = new FieldInfo("CONTRACT_REQUESTPAY", "TOTAL_DD_REAL_SUM");
        public static readonly FieldInfo total_dd_apply_sum = new FieldInfo("CONTRACT_REQUESTPAY", "TOTAL_DD_APPLY_SUM");
        public static readonly FieldInfo account_cycle = new FieldInfo("CONTRACT_REQUESTPAY", "ACCOUNT_CYCLE");

        /// <summary>
        /// A new column needs three matching pieces: a property, the column string in its
        /// FieldChange call, and a FieldInfo here with the same table and column names.
        /// </summary>
        public static readonly FieldInfo processid = new FieldInfo("CONTRACT_REQUESTPAY", "PROCESSID");
        public static readonly FieldInfo taxrate = new FieldInfo("CONTRACT_REQUESTPAY", "TAXRATE");
        public static readonly FieldInfo taxamount = new FieldInfo("CONTRACT_REQUESTPAY", "TAXAMOUNT");
        public static readonly FieldInfo fkzy = new FieldInfo("CONTRACT_REQUESTPAY", "FKZY");
        public static readonly FieldInfo pay_source = new FieldInfo("CONTRACT_REQUESTPAY", "PAY_SOURCE");
        public static readonly FieldInfo ncc_status = new FieldInfo("CONTRACT_REQUESTPAY", "NCC_STATUS");
        public static readonly FieldInfo ncc_count = new FieldInfo("CONTRACT_REQUESTPAY", "NCC_COUNT");
        public static readonly FieldInfo asset_type = new FieldInfo("CONTRACT_REQUESTPAY", "ASSET_TYPE");
        #endregion
    }
}
