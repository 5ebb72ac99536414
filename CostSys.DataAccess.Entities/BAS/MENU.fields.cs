namespace CostSys.DataAccess.Entities.BAS
{
    public partial class MENU
    {
        #region Private Fields
        private int mMENU_ID;
        private string mMENU_NAME;
        private int mMENU_PAR_ID;
        private string mMENU_IMG_INDEX;
        private string mHAVE_CHILD;
        private string mMODULE_TYPE;
        #endregion
    }
}
