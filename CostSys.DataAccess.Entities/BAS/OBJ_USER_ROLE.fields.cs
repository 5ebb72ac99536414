namespace CostSys.DataAccess.Entities.BAS
{
    public partial class OBJ_USER_ROLE
    {
        #region Private Fields
        private int mID;
        private string mDELETE_FLAG;
        private int mOBJ_ID;
        private int mUSER_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mIS_KEY;
        #endregion
    }
}
