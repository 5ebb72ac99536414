namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CONTACT_USER
    {
        #region Private Fields
        private int mUSER_ID;
        private string mUSER_NAME;
        private string mUSER_TYPE;
        private int mUSER_SUPPLY_ID;
        private string mUSER_PHONE;
        private string mUSER_OPENID;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo user_id;
        public static Smark.Data.FieldInfo user_name;
        public static Smark.Data.FieldInfo user_type;
        public static Smark.Data.FieldInfo user_supply_id;
        public static Smark.Data.FieldInfo user_phone;
        public static Smark.Data.FieldInfo user_openid;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
