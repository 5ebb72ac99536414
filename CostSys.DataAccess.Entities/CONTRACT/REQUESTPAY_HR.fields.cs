namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class REQUESTPAY_HR
    {
        #region Private Fields
        private int mREQUESTPAY_ID;
        private string mREQUESTPAY_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private int mCONTRACT_ID;
        private string mNO_CONTRACT_FLAG;
        private string mREQUESTPAY_TYPE;
        private string mSUBITEM;
        private string mSUPPLY_SAP_ID;
        private string mHS_TYPE;
        private string mHS_NAME;
        private string mSZ_TYPE;
        private string mSZ_NAME;
        private string mPAYMENT_TYPE;
        private string mPARTNER_UNIT;
        private double mREAL_SUM;
        private string mREMARK;
        private string mK2_FLAG;
        private string mK2_TIME;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        private string mJBLX;
        private string mPROCESSID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo requestpay_id;
        public static Smark.Data.FieldInfo requestpay_display_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo company_id;
        public static Smark.Data.FieldInfo contract_id;
        public static Smark.Data.FieldInfo no_contract_flag;
        public static Smark.Data.FieldInfo requestpay_type;
        public static Smark.Data.FieldInfo subitem;
        public static Smark.Data.FieldInfo supply_sap_id;
        public static Smark.Data.FieldInfo hs_type;
        public static Smark.Data.FieldInfo hs_name;
        public static Smark.Data.FieldInfo sz_type;
        public static Smark.Data.FieldInfo sz_name;
        public static Smark.Data.FieldInfo payment_type;
        public static Smark.Data.FieldInfo partner_unit;
        public static Smark.Data.FieldInfo real_sum;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo jblx;
        public static Smark.Data.FieldInfo processid;
        #endregion
    }
}
