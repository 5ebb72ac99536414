namespace CostSys.DataAccess.Entities.BAS
{
    public partial class SYS_PARAMS
    {
        #region Private Fields
        private int mPARAM_ID;
        private string mDELETE_FLAG;
        private string mPARAM_NAME;
        private string mPARAM_TYPE;
        private string mPARAM_VALUE;
        private string mPARAM_DESC;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo param_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo param_name;
        public static Smark.Data.FieldInfo param_type;
        public static Smark.Data.FieldInfo param_value;
        public static Smark.Data.FieldInfo param_desc;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
