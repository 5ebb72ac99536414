namespace CostSys.DataAccess.Entities.HOUSES
{
    public partial class CLIENT
    {
        #region Private Fields
        private int mID;
        private int mHOUSES_CLIENT_ID;
        private string mTYPE;
        private string mNAME;
        private string mCIDNO;
        private string mPHONE;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo id;
        public static Smark.Data.FieldInfo houses_client_id;
        public static Smark.Data.FieldInfo type;
        public static Smark.Data.FieldInfo name;
        public static Smark.Data.FieldInfo cidno;
        public static Smark.Data.FieldInfo phone;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
