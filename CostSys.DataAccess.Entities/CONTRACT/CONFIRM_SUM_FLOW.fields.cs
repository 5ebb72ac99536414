namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CONFIRM_SUM_FLOW
    {
        #region Private Fields
        private int mCONTRACT_CONFIRM_SUM_ID;
        private int mCONTRACT_CONFIRM_ID;
        private int mCONTRACT_CHANGE_ID;
        private double mCONFIRM_DECLEAR_SUM;
        private string mK2_FLAG;
        private string mK2_TIME;
        private double mK2_SUM;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo contract_confirm_sum_id;
        public static Smark.Data.FieldInfo contract_confirm_id;
        public static Smark.Data.FieldInfo contract_change_id;
        public static Smark.Data.FieldInfo confirm_declear_sum;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo k2_sum;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
