namespace CostSys.DataAccess.Entities.COST
{
    public partial class EXPECT_FLOW
    {
        #region Private Fields
        private int mGLIDE_NO;
        private string mDELETE_FLAG;
        private string mIN_FLAG;
        private double mCURR_SUM;
        private string mREMARK;
        private int mOBJ_ID;
        private int mPRJ_PLAN_ID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo in_flag;
        public static Smark.Data.FieldInfo curr_sum;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo prj_plan_id;
        #endregion
    }
}
