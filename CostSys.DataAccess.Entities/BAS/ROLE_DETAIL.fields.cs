namespace CostSys.DataAccess.Entities.BAS
{
    public partial class ROLE_DETAIL
    {
        #region Private Fields
        private int mID;
        private string mDELETE_FLAG;
        private int mROLE_ID;
        private int mMENU_ID;
        private string mMENU_NEW_FLAG;
        private string mMENU_MODIFY_FLAG;
        private string mMENU_DELETE_FLAG;
        private string mMENU_QUERY_FLAG;
        #endregion
    }
}
