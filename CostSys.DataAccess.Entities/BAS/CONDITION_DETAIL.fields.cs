namespace CostSys.DataAccess.Entities.BAS
{
    public partial class CONDITION_DETAIL
    {
        #region Private Fields
        private int mCONDITION_DETAIL_ID;
        private int mCONDITION_ID;
        private string mCONDITION_LEVEL;
        private string mLEVEL_FLAG;
        private string mCONDITION;
        private string mCOMPARE;
        private double mCOMPARE_MINVALUE;
        private double mCOMPARE_MAXVALUE;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion
    }
}
