namespace CostSys.DataAccess.Entities.BAS
{
    public partial class CONDITION
    {
        #region Private Fields
        private int mCONDITION_ID;
        private string mCONDITION_TYPE;
        private string mMANAGEMENTSYSTEM;
        private string mCONDITION_NAME;
        private string mSTATUS;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion
    }
}
