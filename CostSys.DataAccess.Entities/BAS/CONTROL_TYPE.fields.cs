namespace CostSys.DataAccess.Entities.BAS
{
    public partial class CONTROL_TYPE
    {
        #region Private Fields
        private string mTYPE_NO;
        private string mTYPE_NAME;
        private string mUSABLE_FLAG;
        private string mMANAGEMENTSYSTEMID;
        #endregion
    }
}
