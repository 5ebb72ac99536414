namespace CostSys.DataAccess.Entities.ERR
{
    public partial class LOG
    {
        #region Private Fields
        private int mERR_ID;
        private int mERR_USER;
        private string mERR_TIME;
        private string mERR_TYPE;
        private string mERR_MSG;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo err_id;
        public static Smark.Data.FieldInfo err_user;
        public static Smark.Data.FieldInfo err_time;
        public static Smark.Data.FieldInfo err_type;
        public static Smark.Data.FieldInfo err_msg;
        #endregion
    }
}
