namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class PLAN
    {
        #region Private Fields
        private int mGLIDE_NO;
        private string mDELETE_FLAG;
        private int mCONTRACT_ID;
        private int mPRO_PLAN_ID;
        private double mCURR_PLAN_SUM;
        private string mSOURCE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private int mFEE_APPROVAL_ID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo contract_id;
        public static Smark.Data.FieldInfo pro_plan_id;
        public static Smark.Data.FieldInfo curr_plan_sum;
        public static Smark.Data.FieldInfo source_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo fee_approval_id;
        #endregion
    }
}
