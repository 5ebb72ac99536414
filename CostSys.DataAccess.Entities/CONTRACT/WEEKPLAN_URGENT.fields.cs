namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class WEEKPLAN_URGENT
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mWEEKPLAN_ID;
        private int mPAY_ID;
        private string mPAY_DISPLAY_ID;
        private string mCHECK_DATE;
        private string mCOMPANY_NAME;
        private string mPAY_REMARK;
        private double mPAY_SUM;
        private string mDELETE_FLAG;
        #endregion
    }
}
