namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_TARGET_CHANGE_FLOW
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mTARGET_ID;
        private int mOBJ_ID;
        private int mACCOUNT_ID;
        private int mHORT_GLIDE_NO;
        private double mOLD_COST_SUM;
        private double mCHANGE_SUM;
        private string mDELETE_FLAG;
        private double mEXPECT_SUM;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo target_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo account_id;
        public static Smark.Data.FieldInfo hort_glide_no;
        public static Smark.Data.FieldInfo old_cost_sum;
        public static Smark.Data.FieldInfo change_sum;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo expect_sum;
        #endregion
    }
}
