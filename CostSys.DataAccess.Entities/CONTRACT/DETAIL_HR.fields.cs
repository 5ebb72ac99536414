namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class DETAIL_HR
    {
        #region Private Fields
        private int mCONTRACT_DETAIL_ID;
        private int mCONTRACT_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private string mPARTNER_UNIT;
        private string mPARTNER_PERSON;
        private string mPARTNER_CARD_NO;
        private string mBANK_ACCOUNT;
        private string mPAY_TYPE;
        private double mUSABLE_SUM;
        private string mCONTRACT_DATE;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        private string mPARTNERB_UNIT;
        private string mPAY_DATE;
        private string mREMARK;
        private int mCONTRACT_INFO_ID;
        #endregion
    }
}
