namespace CostSys.DataAccess.Entities.BAS
{
    public partial class USER
    {
        #region Private Fields
        private int mUSER_ID;
        private string mDELETE_FLAG;
        private string mUSER_NAME;
        private int mCOMPANY_ID;
        private int mDEPT_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mPASSWORD;
        private string mLOGIN_NAME;
        private string mUSER_NO;
        private int mPROJECT_ITEMS;
        private string mISLEAVE;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo user_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo user_name;
        public static Smark.Data.FieldInfo company_id;
        public static Smark.Data.FieldInfo dept_id;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo password;
        public static Smark.Data.FieldInfo user_no;
        public static Smark.Data.FieldInfo login_name;
        public static Smark.Data.FieldInfo project_items;
        public static Smark.Data.FieldInfo isleave;
        #endregion
    }
}
