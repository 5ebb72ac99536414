namespace CostSys.DataAccess.Entities.PRO
{
    public partial class COST_ASSESS
    {
        #region Private Fields
        private int mID;
        private string mDELETE_FLAG;
        private int mOBJ_ID;
        private int mASSESS_ID;
        private string mASSESS_DISPLAY_ID;
        private string mASSESS_NAME;
        private int mASSESS_PAR_ID;
        private double mSCORE;
        private string mDESCRIPTION;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mIS_LAST;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo assess_id;
        public static Smark.Data.FieldInfo assess_display_id;
        public static Smark.Data.FieldInfo assess_name;
        public static Smark.Data.FieldInfo assess_par_id;
        public static Smark.Data.FieldInfo score;
        public static Smark.Data.FieldInfo description;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo is_last;
        #endregion
    }
}
