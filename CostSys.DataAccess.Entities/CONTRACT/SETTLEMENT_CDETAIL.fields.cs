namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class SETTLEMENT_CDETAIL
    {
        #region Private Fields
        private int mCONTRACTDETAIL_ID;
        private int mSETTLEMENT_ID;
        private double mNOAPPLY_SUM_ADJUST;
        private double mNOAPPLY_SUM;
        private double mSEND_SUM;
        private double mAUTHORIZE_SUM;
        private int mOPER_ID;
        private string mOPER_TIME;
        private int mCONTRACT_ID;
        private int mIS_MAIN;
        private double mCONTRACT_SUM;
        private double mNOCOST_SUM;
        private double mUSABLE_SUM;
        private double mCHANGE_DECLEAR_SUM;
        private double mAPPLY_SUM;
        private double mWITHHOLD_SUM;
        private double mREAL_SUM;
        private double mREQUESTPAY_SUM;
        private double mNOPAY_SUM;
        private string mDELETE_FLAG;
        #endregion
    }
}
