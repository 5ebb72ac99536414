namespace CostSys.DataAccess.Entities.BAS
{
    public partial class VERSION
    {
        #region Private Fields
        private string mVERSION_NO;
        private string mCREATE_DATE;
        private string mSTATUS;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo version_no;
        public static Smark.Data.FieldInfo create_date;
        public static Smark.Data.FieldInfo status;
        #endregion
    }
}
