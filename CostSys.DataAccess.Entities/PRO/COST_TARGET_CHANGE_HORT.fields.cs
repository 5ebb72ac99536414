namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_TARGET_CHANGE_HORT
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mTARGET_ID;
        private int mOBJ_ID;
        private string mREMARK;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mCHANGE_GLIDE_DISPLAY_NO;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo target_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo change_glide_display_no;
        #endregion
    }
}
