namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class WEEKPLAN
    {
        #region Private Fields
        private int mWEEKPLAN_ID;
        private string mWEEKPLAN_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private string mBEGIN_DATE;
        private string mEND_DATE;
        private double mBANK_SAVE;
        private double mPLAN_IN;
        private double mPLAN_OUT;
        private double mLASTWEEK_PAID;
        private double mPLAN_BALANCE;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mREMARK;
        private string mWEEKPLAN_TYPE;
        private string mPROCESSID;
        #endregion
    }
}
