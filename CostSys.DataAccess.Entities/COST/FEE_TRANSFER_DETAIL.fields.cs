namespace CostSys.DataAccess.Entities.COST
{
    public partial class FEE_TRANSFER_DETAIL
    {
        #region Private Fields
        private int mTRANSFER_DETAIL_ID;
        private int mTRANSFER_ID;
        private string mDELETE_FLAG;
        private int mMID_ACCOUNT_ID;
        private int mYT_ID;
        private double mTRANSFER_FEE;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo transfer_detail_id;
        public static Smark.Data.FieldInfo transfer_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo mid_account_id;
        public static Smark.Data.FieldInfo yt_id;
        public static Smark.Data.FieldInfo transfer_fee;
        #endregion
    }
}
