namespace CostSys.DataAccess.Entities.COST
{
    public partial class OBJ_YT
    {
        #region Private Fields
        private int mID;
        private string mDELETE_FLAG;
        private int mOBJ_ID;
        private int mYT_ID;
        private double mBUILDING_AREA;
        private double mFLOOR_AREA;
        private double mSALE_AREA;
        private double mCOMPRISING_AREA;
        private string mSHARE_TYPE;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo yt_id;
        public static Smark.Data.FieldInfo building_area;
        public static Smark.Data.FieldInfo floor_area;
        public static Smark.Data.FieldInfo sale_area;
        public static Smark.Data.FieldInfo comprising_area;
        public static Smark.Data.FieldInfo share_type;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
