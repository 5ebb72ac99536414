namespace CostSys.DataAccess.Entities.S
{
    public partial class CURR_BILLNO
    {
        #region Private Fields
        private string mBILL_TYPE;
        private string mPARAM;
        private string mCURR_VALUE;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo bill_type;
        public static Smark.Data.FieldInfo param;
        public static Smark.Data.FieldInfo curr_value;
        #endregion
    }
}
