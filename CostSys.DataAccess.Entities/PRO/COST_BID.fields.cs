namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_BID
    {
        #region Private Fields
        private int mBID_ID;
        private string mDELETE_FLAG;
        private int mOBJ_ID;
        private string mBID_NAME;
        private string mBID_DESC;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo bid_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo bid_name;
        public static Smark.Data.FieldInfo bid_desc;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
