namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CONTACT_IMG
    {
        #region Private Fields
        private int mCONTACT_ID;
        private string mDELETE_FLAG;
        private byte[] mIMG_SRC;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo contact_id;
        public static Smark.Data.FieldInfo img_src;
        public static Smark.Data.FieldInfo delete_flag;
        #endregion
    }
}
