namespace CostSys.DataAccess.Entities.BAS
{
    public partial class USER_DEFAULTOBJ
    {
        #region Private Fields
        private int mUSER_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo user_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo company_id;
        #endregion
    }
}
