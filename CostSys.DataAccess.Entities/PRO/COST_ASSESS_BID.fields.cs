namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_ASSESS_BID
    {
        #region Private Fields
        private int mID;
        private int mCHECK_ID;
        private int mBID_ID;
        private string mDELETE_FLAG;
        private double mSCORE;
        private string mSCORE_DESC;
        private string mSTATUS;
        private string mIMG_SRC;
        private string mFILE_SRC;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo id;
        public static Smark.Data.FieldInfo check_id;
        public static Smark.Data.FieldInfo bid_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo score;
        public static Smark.Data.FieldInfo score_desc;
        public static Smark.Data.FieldInfo status;
        public static Smark.Data.FieldInfo img_src;
        public static Smark.Data.FieldInfo file_src;
        #endregion
    }
}
