namespace CostSys.DataAccess.Entities.MID
{
    public partial class ACCOUNT_FLOW
    {
        #region Private Fields
        private int mGLIDE_NO;
        private string mDELETE_FLAG;
        private int mOBJ_ID;
        private int mCONTRACT_ID;
        private int mMID_ACCOUNT_ID;
        private double mCURR_SUM;
        private string mOUT_FLAG;
        private string mSOURCE_FLAG;
        #endregion
    }
}
