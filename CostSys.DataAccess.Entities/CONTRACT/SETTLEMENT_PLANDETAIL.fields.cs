namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class SETTLEMENT_PLANDETAIL
    {
        #region Private Fields
        private int mPLANDETAIL_ID;
        private int mSETTLEMENT_ID;
        private int mCONTRACT_ID;
        private int mPLAN_ID;
        private double mBEFORE_SUM;
        private double mBACK_SUM;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        #endregion
    }
}
