namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_C_PLAN_CHANGE
    {
        #region Private Fields
        private int mCHANGE_ID;
        private string mCHANGE_DISPLAY_ID;
        private int mOBJ_ID;
        private int mP_PLAN_ID;
        private string mPLAN_VERSION;
        private double mOLD_PLAN_FEE;
        private double mNEW_PLAN_FEE;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mCHANGE_REASON;
        private string mDELETE_FLAG;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo change_id;
        public static Smark.Data.FieldInfo change_display_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo p_plan_id;
        public static Smark.Data.FieldInfo plan_version;
        public static Smark.Data.FieldInfo old_plan_fee;
        public static Smark.Data.FieldInfo new_plan_fee;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo change_reason;
        public static Smark.Data.FieldInfo delete_flag;
        #endregion
    }
}
