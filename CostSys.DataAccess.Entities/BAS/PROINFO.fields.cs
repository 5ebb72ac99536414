namespace CostSys.DataAccess.Entities.BAS
{
    public partial class PROINFO
    {
        #region Private Fields
        private string mCODE;
        private string mNAME;
        private string mPK_DEFDOC;
        private string mPID;
        private string mOBJ_DISPLAY_ID;
        private string mDELETE_FLAG;
        #endregion
    }
}
