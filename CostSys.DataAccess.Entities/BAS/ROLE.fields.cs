namespace CostSys.DataAccess.Entities.BAS
{
    public partial class ROLE
    {
        #region Private Fields
        private int mROLE_ID;
        private string mDELETE_FLAG;
        private string mROLE_NAME;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion
    }
}
