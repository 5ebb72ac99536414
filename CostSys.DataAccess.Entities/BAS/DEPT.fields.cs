namespace CostSys.DataAccess.Entities.BAS
{
    public partial class DEPT
    {
        #region Private Fields
        private int mDEPT_ID;
        private string mDELETE_FLAG;
        private string mDEPT_NAME;
        private int mCOMPANY_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion
    }
}
