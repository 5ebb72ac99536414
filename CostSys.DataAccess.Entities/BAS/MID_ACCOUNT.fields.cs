namespace CostSys.DataAccess.Entities.BAS
{
    public partial class MID_ACCOUNT
    {
        #region Private Fields
        private int mMID_ACCOUNT_ID;
        private string mMID_ACCOUNT_DISPLAY_ID;
        private string mMID_ACCOUNT_NAME;
        private int mMID_ACCOUNT_PAR_ID;
        private string mDELETE_FLAG;
        #endregion
    }
}
