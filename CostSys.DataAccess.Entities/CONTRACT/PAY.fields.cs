namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class PAY
    {
        #region Private Fields
        private int mPAY_ID;
        private string mPAY_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private string mURGENT_FLAG;
        private string mCONTRACT_REQUEST_FLAG;
        private int mREQUESTPAY_ID;
        private string mERP_FLAG;
        private string mPARTNER_UNIT;
        private string mBANK_ACCOUNT;
        private string mPARTNER_CARD_NO;
        private string mFUND_TYPE;
        private string mINOUT_ACCOUNT;
        private string mREMARK;
        private int mOPER_ID;
        private string mOPER_TIME;
        private double mPAY_SUM;
        private string mDELETE_FLAG;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mHS_TYPE;
        private string mHS_NAME;
        private string mJS_TYPE;
        private string mINOUT_NAME;
        private string mPARTNER_UNIT_CODE;
        private string mCONTRACTCODE;
        private string mDEPTCODE;
        private string mDK_PARTNER_UNIT;
        private string mDK_BANK_ACCOUNT;
        private string mDK_PARTNER_CARD_NO;
        private string mTAXRATE;
        private double mTAXAMOUNT;
        private string mPROCESSID;
        private string mPAYMENT_TYPE_ID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo pay_id;
        public static Smark.Data.FieldInfo pay_display_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo company_id;
        public static Smark.Data.FieldInfo urgent_flag;
        public static Smark.Data.FieldInfo contract_request_flag;
        public static Smark.Data.FieldInfo requestpay_id;
        public static Smark.Data.FieldInfo erp_flag;
        public static Smark.Data.FieldInfo partner_unit;
        public static Smark.Data.FieldInfo bank_account;
        public static Smark.Data.FieldInfo partner_card_no;
        public static Smark.Data.FieldInfo fund_type;
        public static Smark.Data.FieldInfo inout_account;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo pay_sum;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo hs_type;
        public static Smark.Data.FieldInfo hs_name;
        public static Smark.Data.FieldInfo js_type;
        public static Smark.Data.FieldInfo inout_name;
        public static Smark.Data.FieldInfo partner_unit_code;
        public static Smark.Data.FieldInfo deptcode;
        public static Smark.Data.FieldInfo contractcode;
        public static Smark.Data.FieldInfo dk_partner_unit;
        public static Smark.Data.FieldInfo dk_bank_account;
        public static Smark.Data.FieldInfo dk_partner_card_no;
        public static Smark.Data.FieldInfo taxrate;
        public static Smark.Data.FieldInfo taxamount;
        public static Smark.Data.FieldInfo processid;
        public static Smark.Data.FieldInfo payment_type_id;
        #endregion
    }
}
