namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CONTRACT_SXFYQR
    {
        #region Private Fields
        private int mFEE_CONFIRM_ID;
        private string mFEE_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCONTRACT_CONTACT_ID;
        private string mPROFESSIONAL;
        private string mFINISH_DATE;
        private string mFINISH_INFO;
        private double mDECLEAR_FEE;
        private double mCONFIRM_FEE;
        private string mREMARK;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mPROCESSID;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo fee_confirm_id;
        public static Smark.Data.FieldInfo fee_display_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo contract_contact_id;
        public static Smark.Data.FieldInfo professional;
        public static Smark.Data.FieldInfo finish_date;
        public static Smark.Data.FieldInfo finish_info;
        public static Smark.Data.FieldInfo declear_fee;
        public static Smark.Data.FieldInfo confirm_fee;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo processid;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo delete_flag;
        #endregion
    }
}
