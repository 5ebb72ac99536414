namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class REQUESTPAY_WITHHOLD
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mWITHHOLD_ID;
        private string mWITHHOLD_TYPE;
        private double mWITHHOLD_SUM;
        private string mDELETE_FLAG;
        private int mREQUESTPAY_ID;
        private int mCONTRACT_ID;
        #endregion
    }
}
