namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class REQUESTPAY_PAYTYPE
    {
        #region Private Fields
        private int mPAYMENT_TYPE_ID;
        private int mREQUESTPAY_ID;
        private string mPAYMENT_TYPE_NAME;
        private double mAPPLY_SUM;
        private string mPARTNER_UNIT;
        private string mPARTNER_UNIT_NAME;
        private string mBANK_ACCOUNT;
        private string mPARTNER_CARD_NO;
        private string mPAY_STATUS;
        private string mDELETE_FLAG;
        #endregion
    }
}
