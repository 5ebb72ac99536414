namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_C_PLAN_CHANGE_DETAIL
    {
        #region Private Fields
        private int mCHANGE_DETAIL_ID;
        private int mCHANGE_ID;
        private int mPLAN_DETAIL_ID;
        private string mPLAN_DETAIL_DISPLAY_ID;
        private string mPLAN_DETAIL_NAME;
        private double mCOST_SUM;
        private double mEXCEPT_SUM;
        private double mOLD_PLAN_FEE;
        private double mNEW_PLAN_FEE;
        private double mCOST_ACTIVE;
        private double mCOST_CHANGE_FEE;
        private string mPLAN_TYPE;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        private int mPAR_ID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo change_detail_id;
        public static Smark.Data.FieldInfo change_id;
        public static Smark.Data.FieldInfo plan_detail_id;
        public static Smark.Data.FieldInfo plan_detail_display_id;
        public static Smark.Data.FieldInfo plan_detail_name;
        public static Smark.Data.FieldInfo cost_sum;
        public static Smark.Data.FieldInfo except_sum;
        public static Smark.Data.FieldInfo old_plan_fee;
        public static Smark.Data.FieldInfo new_plan_fee;
        public static Smark.Data.FieldInfo cost_active;
        public static Smark.Data.FieldInfo cost_change_fee;
        public static Smark.Data.FieldInfo plan_type;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo par_id;
        #endregion
    }
}
