namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_CONTRACT_PLAN
    {
        #region Private Fields
        private int mP_PLAN_ID;
        private int mOBJ_ID;
        private int mPLAN_DETAIL_ID;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private double mPLAN_FEE;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo p_plan_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo plan_detail_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo plan_fee;
        #endregion
    }
}
