namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CHANGE_DETAIL
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mCONTRACT_CHANGE_ID;
        private int mCONTRACT_ID;
        private string mDELETE_FLAG;
        private string mBULID_UNIT;
        private double mSHARE_FEE;
        private string mCONTRACT_DESCRIPTION;
        private string mUNIT_TYPE;
        private string mGENERATE_FLAG;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo contract_change_id;
        public static Smark.Data.FieldInfo contract_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo bulid_unit;
        public static Smark.Data.FieldInfo share_fee;
        public static Smark.Data.FieldInfo contract_description;
        public static Smark.Data.FieldInfo unit_type;
        public static Smark.Data.FieldInfo generate_flag;
        #endregion
    }
}
