namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_TARGET_DETAIL
    {
        #region Private Fields
        private int mID;
        private int mTARGET_ID;
        private int mOBJ_ID;
        private int mACCOUNT_ID;
        private double mCOST_SUM;
        private double mCHANGE_SUM;
        private double mEXCEPT_SUM;
        private string mREMARK;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo id;
        public static Smark.Data.FieldInfo target_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo account_id;
        public static Smark.Data.FieldInfo cost_sum;
        public static Smark.Data.FieldInfo change_sum;
        public static Smark.Data.FieldInfo except_sum;
        public static Smark.Data.FieldInfo remark;
        #endregion
    }
}
