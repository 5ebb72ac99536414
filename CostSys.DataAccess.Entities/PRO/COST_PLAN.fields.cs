namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_PLAN
    {
        #region Private Fields
        private int mGLIDE_NO;
        private string mDELETE_FLAG;
        private int mOBJ_ID;
        private int mTARGET_ID;
        private int mACCOUNT_ID;
        private int mPLAN_ID;
        private double mPLAN_SUM;
        private double mEXPECT_SUM;
        private string mREMARK;
        private string mK2_FLAG;
        private string mK2_TIME;
        private int mOPER_ID;
        private string mOPER_TIME;
        private double mUSE_SUM;
        private double mACTIVE_SUM;
        private int mYT_ID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo target_id;
        public static Smark.Data.FieldInfo account_id;
        public static Smark.Data.FieldInfo plan_id;
        public static Smark.Data.FieldInfo plan_sum;
        public static Smark.Data.FieldInfo expect_sum;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo use_sum;
        public static Smark.Data.FieldInfo active_sum;
        public static Smark.Data.FieldInfo yt_id;
        #endregion
    }
}
