namespace CostSys.DataAccess.Entities.HOUSES
{
    public partial class CHANGE
    {
        #region Private Fields
        private int mCHANGE_ID;
        private int mOLD_HOUSES_ID;
        private int mHOUSES_ID;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mK2_FLAG;
        private string mK2_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo change_id;
        public static Smark.Data.FieldInfo old_houses_id;
        public static Smark.Data.FieldInfo houses_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        #endregion
    }
}
