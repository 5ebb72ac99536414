namespace CostSys.DataAccess.Entities.BAS
{
    public partial class COMPANY
    {
        #region Private Fields
        private int mCOMPANY_ID;
        private string mDELETE_FLAG;
        private string mCOMPANY_NAME;
        private int mPARENT_ID;
        private string mDEPT_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mCOMPANY_DISPLAY_ID;
        private string mMANAGEMENTSYSTEM;
        #endregion
    }
}
