namespace CostSys.DataAccess.Entities.BAS
{
    public partial class NO_CONTRACT_TYPE
    {
        #region Private Fields
        private string mTYPE_NO;
        private string mTYPE_NAME;
        private string mUSABLE_FLAG;
        private string mTYPE_DESC;
        private string mMANAGEMENTSYSTEMID;
        #endregion
    }
}
