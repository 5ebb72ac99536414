namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class INFO_HR
    {
        #region Private Fields
        private int mCONTRACT_ID;
        private string mCONTRACT_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private string mNO_CONTRACT_FLAG;
        private string mCONTRACT_NAME;
        private string mCONTRACT_TYPE;
        private string mCONTRACT_SUB_TYPE;
        private string mPARTNER_UNIT;
        private string mCONTRACT_DATE;
        private double mUSABLE_SUM;
        private string mK2_FLAG;
        private string mK2_TIME;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        private string mEX1;
        private string mEX2;
        #endregion
    }
}
