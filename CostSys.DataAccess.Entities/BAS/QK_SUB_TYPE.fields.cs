namespace CostSys.DataAccess.Entities.BAS
{
    public partial class QK_SUB_TYPE
    {
        #region Private Fields
        private string mSUB_TYPE_NO;
        private string mTYPE_NO;
        private string mSUB_TYPE_NAME;
        private string mUSABLE_FLAG;
        private string mMANAGEMENTSYSTEMID;
        #endregion
    }
}
