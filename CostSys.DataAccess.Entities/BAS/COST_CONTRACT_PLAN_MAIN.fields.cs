namespace CostSys.DataAccess.Entities.BAS
{
    public partial class COST_CONTRACT_PLAN_MAIN
    {
        #region Private Fields
        private int mPLAN_ID;
        private string mPLAN_TYPE;
        private string mPLAN_NAME;
        private string mSTATUE;
        private string mVERSION_NO;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion
    }
}
