namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class REQUESTPAY_DETAIL_HR
    {
        #region Private Fields
        private int mREQUESTPAY_DETAIL_ID;
        private int mREQUESTPAY_ID;
        private string mPARTNERB_UNIT;
        private string mPARTNERB_CARD_NO;
        private string mBANK_ACCOUNTB;
        private double mREAL_SUM;
        private string mREMARK;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        private string mPAY_DATE;
        private int mINFO_HR_DETAIL_ID;
        private int mCONTRACT_REQUESTPAY_ID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo requestpay_detail_id;
        public static Smark.Data.FieldInfo requestpay_id;
        public static Smark.Data.FieldInfo partnerb_unit;
        public static Smark.Data.FieldInfo partnerb_card_no;
        public static Smark.Data.FieldInfo bank_accountb;
        public static Smark.Data.FieldInfo real_sum;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo pay_date;
        public static Smark.Data.FieldInfo info_hr_detail_id;
        public static Smark.Data.FieldInfo contract_requestpay_id;
        #endregion
    }
}
