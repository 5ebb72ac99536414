namespace CostSys.DataAccess.Entities.BAS
{
    public partial class BALCONY_ELEMENT
    {
        #region Private Fields
        private int mELEMENT_ID;
        private int mBALCONY_ID;
        private string mELEMENT_DISPLAY_ID;
        private string mELEMENT_NAME;
        private int mELEMENT_FAMILYS;
        private string mDELETE_FLAG;
        #endregion
    }
}
