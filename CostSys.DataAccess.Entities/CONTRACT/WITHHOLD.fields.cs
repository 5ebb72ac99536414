namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class WITHHOLD
    {
        #region Private Fields
        private int mWITHHOLD_ID;
        private string mWITHHOLD_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private int mCONTRACT_ID;
        private string mWITHHOLD_TYPE;
        private double mWITHHOLD_SUM;
        private string mREMARK;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mHTKQ_TYPE;
        private string mPROCESSID;
        private string mSOURCE;
        #endregion
    }
}
