namespace CostSys.DataAccess.Entities.BAS
{
    public partial class COST_CONTRACT_PLAN
    {
        #region Private Fields
        private int mPLAN_DETAIL_ID;
        private int mPLAN_ID;
        private int mPAR_ID;
        private string mPLAN_DETAIL_DISPLAY_ID;
        private string mPLAN_DETAIL_NAME;
        private string mCONTRACT_TYPE;
        private string mAPPORTION_TYPE;
        private string mTYPE;
        private string mPRICE_PERCENT;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion
    }
}
