namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CONTACT_RETURN
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mCONTACT_ID;
        private string mCHANGE_UNIT;
        private string mRETURN_DATE;
        private string mRETURN_STATUS;
        private int mOPER_ID;
        private string mOPER_TIME;
        private int mSOURCE_FLAG;
        private string mPROCESSID;
        private string mDELETE_FLAG;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo contact_id;
        public static Smark.Data.FieldInfo change_unit;
        public static Smark.Data.FieldInfo return_date;
        public static Smark.Data.FieldInfo return_status;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo source_flag;
        public static Smark.Data.FieldInfo processid;
        public static Smark.Data.FieldInfo delete_flag;
        #endregion
    }
}
