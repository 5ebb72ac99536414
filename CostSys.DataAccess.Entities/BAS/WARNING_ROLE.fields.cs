namespace CostSys.DataAccess.Entities.BAS
{
    public partial class WARNING_ROLE
    {
        #region Private Fields
        private int mROLE_ID;
        private string mROLE_NAME;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo role_id;
        public static Smark.Data.FieldInfo role_name;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
