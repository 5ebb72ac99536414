namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class SETTLEMENT
    {
        #region Private Fields
        private int mSETTLEMENT_ID;
        private string mSETTLEMENT_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private int mCONTRACT_ID;
        private string mREMARK;
        private string mK2_FLAG;
        private string mK2_TIME;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        private double mCONTRACT_SUM;
        private double mNOCOST_SUM;
        private double mUSABLE_SUM;
        private double mCHANGE_DECLEAR_SUM;
        private double mAPPLY_SUM;
        private double mWITHHOLD_SUM;
        private double mREAL_SUM;
        private double mREQUESTPAY_SUM;
        private double mNOPAY_SUM;
        private double mNOAPPLY_SUM_ADJUST;
        private double mSEND_SUM;
        private double mAUTHORIZE_SUM;
        private string mHTJS_TYPE;
        private string mPROCESSID;
        #endregion
    }
}
