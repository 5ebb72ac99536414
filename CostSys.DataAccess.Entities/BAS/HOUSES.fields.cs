namespace CostSys.DataAccess.Entities.BAS
{
    public partial class HOUSES
    {
        #region Private Fields
        private int mHOUSES_ID;
        private string mHOUSES_DISPLAY_ID;
        private string mHOUSES_NAME;
        private int mBALCONY_ID;
        private string mROOM_NO;
        private int mELEMENT;
        private string mHOUSES_TYPE;
        private double mBUILDING_AREA;
        private double mINNER_AREA;
        private double mPOOL_AREA;
        private double mSALES_AREA;
        private double mUNIT_PRICE;
        private double mTOTAL_PRICE;
        private string mSTATUS;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private double mOLD_UNIT_PRICE;
        private double mOLD_TOTAL_PRICE;
        private int mOBJ_ID;
        #endregion
    }
}
