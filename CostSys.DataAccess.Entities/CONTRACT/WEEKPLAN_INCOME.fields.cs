namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class WEEKPLAN_INCOME
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mWEEKPLAN_ID;
        private string mINCOME_ACCOUNT;
        private double mINCOME_SUM;
        private string mDELETE_FLAG;
        #endregion
    }
}
