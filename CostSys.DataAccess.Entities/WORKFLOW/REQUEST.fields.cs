namespace CostSys.DataAccess.Entities.WORKFLOW
{
    public partial class REQUEST
    {
        #region Private Fields
        private int mGLIDE_NO;
        private string mWORKFLOW_TYPE;
        private int mREQUEST_ID;
        private string mREQUEST_NAME;
        private int mCREATE_ID;
        private string mCREATE_TIME;
        private int mCURR_USER_ID;
        private string mCURR_TIME;
        private string mSTATE;
        private string mTYPE_FLAG;
        #endregion
    }
}
