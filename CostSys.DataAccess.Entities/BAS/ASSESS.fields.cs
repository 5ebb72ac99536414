namespace CostSys.DataAccess.Entities.BAS
{
    public partial class ASSESS
    {
        #region Private Fields
        private int mASSESS_ID;
        private string mDELETE_FLAG;
        private string mASSESS_DISPLAY_ID;
        private string mASSESS_NAME;
        private int mASSESS_PAR_ID;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion
    }
}
