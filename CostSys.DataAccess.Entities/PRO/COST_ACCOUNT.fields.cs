namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_ACCOUNT
    {
        #region Private Fields
        private int mID;
        private string mDELETE_FLAG;
        private int mOBJ_ID;
        private int mACCOUNT_ID;
        private string mK2_FLAG;
        private string mK2_TIME;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo account_id;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
