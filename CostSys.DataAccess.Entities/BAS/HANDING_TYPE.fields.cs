namespace CostSys.DataAccess.Entities.BAS
{
    public partial class HANDING_TYPE
    {
        #region Private Fields
        private string mTYPE_NO;
        private string mTYPE_NAME;
        private string mUSABLE_FLAG;
        private string mTYPE_DESC;
        private string mITEM_FLAG;
        private string mMANAGEMENTSYSTEMID;
        #endregion
    }
}
