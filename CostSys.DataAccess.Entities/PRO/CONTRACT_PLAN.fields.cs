namespace CostSys.DataAccess.Entities.PRO
{
    public partial class CONTRACT_PLAN
    {
        #region Private Fields
        private int mPCP_ID;
        private string mDELETE_FLAG;
        private int mOBJ_ID;
        private int mPLAN_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo pcp_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo plan_id;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
