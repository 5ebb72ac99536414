namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class FEE_CONFIRM_DETAIL
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mFEE_CONFIRM_ID;
        private string mDELETE_FLAG;
        private string mBUILD_UNIT;
        private int mCONTRACT_ID;
        private double mCUT_FEE;
        private string mREMARK;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo fee_confirm_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo build_unit;
        public static Smark.Data.FieldInfo contract_id;
        public static Smark.Data.FieldInfo cut_fee;
        public static Smark.Data.FieldInfo remark;
        #endregion
    }
}
