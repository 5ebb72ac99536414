namespace CostSys.DataAccess.Entities.BAS
{
    public partial class MAILUSER
    {
        #region Private Fields
        private int mUSER_ID;
        private string mDELETE_FLAG;
        private string mUSER_NAME;
        private int mOBJ_ID;
        private string mDEPT;
        private string mPHONE;
        private string mE_MAIL;
        #endregion
    }
}
