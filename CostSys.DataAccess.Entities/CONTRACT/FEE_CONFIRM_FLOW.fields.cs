namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class FEE_CONFIRM_FLOW
    {
        #region Private Fields
        private int mFEE_CONFIRM_ID;
        private string mFEE_DISPLAY_ID;
        private int mCONTRACT_CONFIRM_ID;
        private double mDECLEAR_FEE;
        private double mCONFIRM_FEE;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private int mOBJ_ID;
        private string mREMARK;
        private string mCHANGE_RESULT;
        private int mCONTACT_ID;
        private string mGH_FLAG;
        private string mPROCESSID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo fee_confirm_id;
        public static Smark.Data.FieldInfo fee_display_id;
        public static Smark.Data.FieldInfo contract_confirm_id;
        public static Smark.Data.FieldInfo declear_fee;
        public static Smark.Data.FieldInfo confirm_fee;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo change_result;
        public static Smark.Data.FieldInfo contact_id;
        public static Smark.Data.FieldInfo gh_flag;
        public static Smark.Data.FieldInfo processid;
        #endregion
    }
}
