namespace CostSys.DataAccess.Entities.BAS
{
    public partial class ROLE_USER
    {
        #region Private Fields
        private int mID;
        private string mDELETE_FLAG;
        private int mROLE_ID;
        private int mUSER_ID;
        #endregion
    }
}
