namespace CostSys.DataAccess.Entities.BAS
{
    public partial class BALCONY
    {
        #region Private Fields
        private int mBALCONY_ID;
        private string mBALCONY_DISPLAY_ID;
        private string mBALCONY_NAME;
        private int mBALCONY_LAYERS;
        private int mBALCONY_ELEMENT;
        private string mSTATUS;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private int mOBJ_ID;
        #endregion
    }
}
