namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class WEEKPLAN_OUTCOME
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mWEEKPLAN_ID;
        private string mCONTRACT_REQUEST_FLAG;
        private int mREQUESTPAY_ID;
        private string mREQUESTPAY_DISPLAY_ID;
        private string mCHECK_DATE;
        private string mCOMPANY_NAME;
        private string mPAY_REMARK;
        private double mPAY_SUM;
        private string mDELETE_FLAG;
        private string mREMARK;
        private string mSZ_NAME;
        private string mSUPPLY_TYPE;
        private string mPLAN_TYPE;
        #endregion
    }
}
