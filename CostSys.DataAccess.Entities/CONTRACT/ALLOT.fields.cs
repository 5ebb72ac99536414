namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class ALLOT
    {
        #region Private Fields
        private int mCONTRACT_ID;
        private int mOBJ_ID;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private int mPAR_ID;
        private string mOBJ_TYPE;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo contract_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo par_id;
        public static Smark.Data.FieldInfo obj_type;
        #endregion
    }
}
