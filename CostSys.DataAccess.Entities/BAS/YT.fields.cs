namespace CostSys.DataAccess.Entities.BAS
{
    public partial class YT
    {
        #region Private Fields
        private int mYT_ID;
        private string mYT_DISPLAY_ID;
        private string mDELETE_FLAG;
        private string mYT_NAME;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo yt_id;
        public static Smark.Data.FieldInfo display_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo yt_name;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
