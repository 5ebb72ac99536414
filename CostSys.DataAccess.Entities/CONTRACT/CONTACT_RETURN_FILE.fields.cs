namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CONTACT_RETURN_FILE
    {
        #region Private Fields
        private int mFILE_ID;
        private int mRETURN_ID;
        private string mFILE_NAME;
        private string mFILE_PATH;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo file_id;
        public static Smark.Data.FieldInfo return_id;
        public static Smark.Data.FieldInfo file_name;
        public static Smark.Data.FieldInfo file_path;
        #endregion
    }
}
