namespace CostSys.DataAccess.Entities.BAS
{
    public partial class COST_ACCOUNT_MAIN
    {
        #region Private Fields
        private int mACCOUNT_MAIN_ID;
        private string mDELETE_FLAG;
        private string mACCOUNT_MAIN_NAME;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo account_main_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo account_main_name;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
