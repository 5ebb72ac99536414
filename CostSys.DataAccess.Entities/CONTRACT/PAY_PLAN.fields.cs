namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class PAY_PLAN
    {
        #region Private Fields
        private int mGLIDE_NO;
        private string mDELETE_FLAG;
        private int mCONTRACT_ID;
        private string mREMARK;
        private string mPAY_DATE;
        private double mPAY_PERCENT;
        private double mPAY_SUM;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo contract_id;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo pay_date;
        public static Smark.Data.FieldInfo pay_percent;
        public static Smark.Data.FieldInfo pay_sum;
        #endregion
    }
}
