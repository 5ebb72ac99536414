namespace CostSys.DataAccess.Entities.BAS
{
    public partial class COST_ACCOUNT
    {
        #region Private Fields
        private int mACCOUNT_ID;
        private string mDELETE_FLAG;
        private string mACCOUNT_DISPLAY_ID;
        private string mACCOUNT_NAME;
        private int mACCOUNT_PAR_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        private int mMAIN_ID;
        #endregion
    }
}
