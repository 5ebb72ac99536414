namespace CostSys.DataAccess.Entities.PRO
{
    public partial class CONTRACT_PLAN_ACCOUNT
    {
        #region Private Fields
        private int mID;
        private int mPCP_ID;
        private string mDELETE_FLAG;
        private int mACCOUNT_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mK2_FLAG;
        private string mK2_TIME;
        private double mPLAN_SUM;
        private double mEXCEPT_SUM;
        private string mREMARK;
        private double mPLAN_ALL_SUM;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo id;
        public static Smark.Data.FieldInfo pcp_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo account_id;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo plan_sum;
        public static Smark.Data.FieldInfo except_sum;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo plan_all_sum;
        #endregion
    }
}
