namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class REQUESTPAY_PAYDETAIL
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mREQUESTPAY_ID;
        private string mPAY_CONDITION;
        private double mPAY_SCALE;
        private double mPAY_CAN_SUM;
        private double mPAY_SUM;
        private string mDELETE_FLAG;
        private int mCONTRACT_PLAN_ID;
        private int mCONTRACT_ID;
        #endregion
    }
}
