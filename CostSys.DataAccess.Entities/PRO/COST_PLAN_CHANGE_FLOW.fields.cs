namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_PLAN_CHANGE_FLOW
    {
        #region Private Fields
        private int mGLIDE_NO;
        private string mDELETE_FLAG;
        private int mHORT_GLIDE_NO;
        private int mPRJ_PLAN_ID;
        private double mOLD_PLAN_SUM;
        private double mCHANGE_SUM;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo hort_glide_no;
        public static Smark.Data.FieldInfo prj_plan_id;
        public static Smark.Data.FieldInfo old_plan_sum;
        public static Smark.Data.FieldInfo change_sum;
        #endregion
    }
}
