namespace CostSys.DataAccess.Entities.BAS
{
    public partial class MANAGEMENTSYSTEM
    {
        #region Private Fields
        private int mID;
        private string mDELETE_FLAG;
        private string mDISPLAY_ID;
        private string mSYSTEM_NAME;
        #endregion
    }
}
