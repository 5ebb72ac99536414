namespace CostSys.DataAccess.Entities.BAS
{
    public partial class CONTROL_ACCOUNT
    {
        #region Private Fields
        private int mCONTROL_ID;
        private string mDELETE_FLAG;
        private int mACCOUNT_ID;
        private string mCONTROL_FLAG;
        private string mCONTROL_TYPE;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mCONTROL_DISPLAY_ID;
        #endregion
    }
}
