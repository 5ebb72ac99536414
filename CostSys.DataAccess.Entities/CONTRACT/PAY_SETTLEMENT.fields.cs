namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class PAY_SETTLEMENT
    {
        #region Private Fields
        private string mSETTLEMENT_ID;
        private string mSETTLEMENT_DISPLAY_ID;
        private int mREQUESTPAY_ID;
        private string mNCC_STATUS;
        private double mPARMAL_MONEY;
        private string mBILL_MAKER;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo settlement_id;
        public static Smark.Data.FieldInfo settlement_display_id;
        public static Smark.Data.FieldInfo requestpay_id;
        public static Smark.Data.FieldInfo ncc_status;
        public static Smark.Data.FieldInfo parmal_money;
        public static Smark.Data.FieldInfo bill_maker;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo delete_flag;
        #endregion
    }
}
