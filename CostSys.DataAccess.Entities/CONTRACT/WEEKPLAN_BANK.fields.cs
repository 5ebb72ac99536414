namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class WEEKPLAN_BANK
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mWEEKPLAN_ID;
        private string mPARTNER_CARD_NO;
        private double mBANK_BALANCE;
        private string mDELETE_FLAG;
        #endregion
    }
}
