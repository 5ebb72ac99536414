namespace CostSys.DataAccess.Entities.BAS
{
    public partial class WARNING_CONDITION_ROLE
    {
        #region Private Fields
        private int mID;
        private int mCONDITION_ID;
        private int mROLE_ID;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo id;
        public static Smark.Data.FieldInfo condition_id;
        public static Smark.Data.FieldInfo role_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
