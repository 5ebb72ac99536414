namespace CostSys.DataAccess.Entities.BAS
{
    public partial class ANNOUNCEMENT
    {
        #region Private Fields
        private int mANNOUNCEMENT_ID;
        private string mANNOUNCEMENT_TITLE;
        private string mANNOUNCEMENT_CONTENT;
        private string mANNOUNCEMENT_TIME;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        private string mSTATUS;
        private string mIMG_SRC;
        #endregion
    }
}
