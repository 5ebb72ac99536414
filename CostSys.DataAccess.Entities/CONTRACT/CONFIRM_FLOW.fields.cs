namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CONFIRM_FLOW
    {
        #region Private Fields
        private int mCONTRACT_CONFIRM_ID;
        private int mCONTRACT_CHANGE_ID;
        private string mK2_FLAG;
        private string mK2_TIME;
        private double mK2_SUM;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mCONTRACT_CONFIRM_DISPLAY_ID;
        private int mCONTRACT_CONTACT_ID;
        private string mFINISH_DATE;
        private int mOBJ_ID;
        private string mPROCESSID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo contract_confirm_id;
        public static Smark.Data.FieldInfo contract_change_id;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo k2_sum;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo contract_confirm_display_id;
        public static Smark.Data.FieldInfo contract_contact_id;
        public static Smark.Data.FieldInfo finish_date;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo processid;
        #endregion
    }
}
