namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class OWNER_LINK
    {
        #region Private Fields
        private int mCONTRACT_LINK_ID;
        private string mCONTRACT_LINK_DISPLAY_ID;
        private string mCONTRACT_LINK_NAME;
        private string mOBJ_ID;
        private string mCONTRACT_ID;
        private string mCONTRACT_CHANGE_ID;
        private string mPARTNERA_UNIT;
        private string mPARTNERB_UNIT;
        private string mSPONSOR;
        private string mSPONSOR_DATE;
        private string mPROFESSIONAL;
        private double mFUTURE_SUM;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mREMARK;
        #endregion
    }
}
