namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CHANGE
    {
        #region Private Fields
        private int mCONTRACT_CHANGE_ID;
        private string mDELETE_FLAG;
        private string mCONTRACT_CHANGE_DISPLAY_ID;
        private string mCONTRACT_CHANGE_NAME;
        private string mCONTRACT_CHANGE_TYPE;
        private string mCONTRACT_CHANGE_REASON;
        private int mOBJ_ID;
        private string mSTAGE;
        private double mCHANGE_DECLEAR_SUM;
        private string mK2_FLAG;
        private string mK2_TIME;
        private double mK2_SUM;
        private string mCONFIRM_FLAG;
        private string mCONFIRM_TIME;
        private string mCONFIRM_SUM_FLAG;
        private string mCONFIRM_SUM_TIME;
        private double mCONFIRM_SUM;
        private string mREMARK;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mPROFESSIONAL;
        private string mREASONTYPE;
        private string mCHANGE_UNIT;
        private string mCHANGE_RANGE;
        private string mCOST_VEST;
        private double mFEE_RETURN;
        private double mFEE_ADD;
        private string mPROCESS_IMPACT;
        private string mGH_FLAG;
        private string mXMSP;
        private string mSYQK;
        private double mSYJE;
        private string mPROCESSID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo contract_change_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo contract_change_display_id;
        public static Smark.Data.FieldInfo contract_change_name;
        public static Smark.Data.FieldInfo contract_change_type;
        public static Smark.Data.FieldInfo contract_change_reason;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo stage;
        public static Smark.Data.FieldInfo change_declear_sum;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo k2_sum;
        public static Smark.Data.FieldInfo confirm_flag;
        public static Smark.Data.FieldInfo confirm_time;
        public static Smark.Data.FieldInfo confirm_sum_flag;
        public static Smark.Data.FieldInfo confirm_sum_time;
        public static Smark.Data.FieldInfo confirm_sum;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo professional;
        public static Smark.Data.FieldInfo reasontype;
        public static Smark.Data.FieldInfo change_unit;
        public static Smark.Data.FieldInfo change_range;
        public static Smark.Data.FieldInfo cost_vest;
        public static Smark.Data.FieldInfo fee_return;
        public static Smark.Data.FieldInfo fee_add;
        public static Smark.Data.FieldInfo process_impact;
        public static Smark.Data.FieldInfo gh_flag;
        public static Smark.Data.FieldInfo xmsp;
        public static Smark.Data.FieldInfo syqk;
        public static Smark.Data.FieldInfo syje;
        public static Smark.Data.FieldInfo processid;
        #endregion
    }
}
