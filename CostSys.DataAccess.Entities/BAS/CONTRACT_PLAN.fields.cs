namespace CostSys.DataAccess.Entities.BAS
{
    public partial class CONTRACT_PLAN
    {
        #region Private Fields
        private int mPLAN_ID;
        private string mDELETE_FLAG;
        private string mPLAN_NAME;
        private string mPLAN_DISPLAY_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion
    }
}
