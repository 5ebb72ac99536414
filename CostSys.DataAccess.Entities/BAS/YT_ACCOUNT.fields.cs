namespace CostSys.DataAccess.Entities.BAS
{
    public partial class YT_ACCOUNT
    {
        #region Private Fields
        private int mYT_ID;
        private string mDELETE_FLAG;
        private string mYT_DISPLAY_ID;
        private string mYT_NAME;
        private int mACCOUNT_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        private int mOBJ_ID;
        private double mCOST_SUM;
        private double mCHANGE_SUM;
        private string mREMARK;
        private string mSOURCE_TYPE;
        private double mAPPORTION_SUM;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo yt_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo yt_display_id;
        public static Smark.Data.FieldInfo yt_name;
        public static Smark.Data.FieldInfo account_id;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo cost_sum;
        public static Smark.Data.FieldInfo change_sum;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo source_type;
        public static Smark.Data.FieldInfo apportion_sum;
        #endregion
    }
}
