namespace CostSys.DataAccess.Entities.BAS
{
    public partial class ASSESS_CHECK
    {
        #region Private Fields
        private int mASSESS_CHECK_ID;
        private string mDELETE_FLAG;
        private string mASSESS_CHECK_NAME;
        private string mASSESS_CHECK_DISPLAY_ID;
        private int mASSESS_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mASSESS_TYPE;
        private string mASSESS_CHECK_DESC;
        #endregion
    }
}
