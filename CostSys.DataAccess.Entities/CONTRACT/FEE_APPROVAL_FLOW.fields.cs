namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class FEE_APPROVAL_FLOW
    {
        #region Private Fields
        private int mFEE_APPROVAL_ID;
        private string mDELETE_FLAG;
        private string mFEE_APPR_DISPLAY_ID;
        private int mCONTRACT_CHANGE_ID;
        private int mCONTRACT_ID;
        private int mOBJ_ID;
        private string mREMARK;
        private int mCONTACT_ID;
        private string mREVIEW_PRICE_TYPE;
        private double mHT_FEE;
        private double mDECLEAR_FEE;
        private double mCONFIRM_FEE;
        private double mCHANGE_FEE;
        private string mCHANGE_UNIT;
        private string mREVIEW_INSTRUCTIONS;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mGH_FLAG;
        private string mAPPROVAL_TYPE;
        private string mPROCESSID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo fee_approval_id;
        public static Smark.Data.FieldInfo fee_appr_display_id;
        public static Smark.Data.FieldInfo contract_id;
        public static Smark.Data.FieldInfo contract_change_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo contact_id;
        public static Smark.Data.FieldInfo review_price_type;
        public static Smark.Data.FieldInfo declear_fee;
        public static Smark.Data.FieldInfo ht_fee;
        public static Smark.Data.FieldInfo confirm_fee;
        public static Smark.Data.FieldInfo change_fee;
        public static Smark.Data.FieldInfo review_instructions;
        public static Smark.Data.FieldInfo change_unit;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo gh_flag;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo approval_type;
        public static Smark.Data.FieldInfo processid;
        #endregion
    }
}
