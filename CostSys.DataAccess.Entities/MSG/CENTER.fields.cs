namespace CostSys.DataAccess.Entities.MSG
{
    public partial class CENTER
    {
        #region Private Fields
        private int mGLIDE_NO;
        private string mSEE_FLAG;
        private string mMSG_CONTENT;
        private string mIMG_INDEX;
        private int mSEND_PERSON;
        private string mDELETE_FLAG;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo see_flag;
        public static Smark.Data.FieldInfo msg_content;
        public static Smark.Data.FieldInfo img_index;
        public static Smark.Data.FieldInfo send_person;
        public static Smark.Data.FieldInfo delete_flag;
        #endregion
    }
}
