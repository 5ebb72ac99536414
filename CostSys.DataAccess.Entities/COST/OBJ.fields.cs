namespace CostSys.DataAccess.Entities.COST
{
    public partial class OBJ
    {
        #region Private Fields
        private int mOBJ_ID;
        private string mDELETE_FLAG;
        private string mOBJ_NAME;
        private int mPAR_ID;
        private int mCOMPANY_ID;
        private double mBUILDING_AREA;
        private double mFLOOR_AREA;
        private double mSALE_AREA;
        private double mCOMPRISING_AREA;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mOBJ_DISPLAY_ID;
        private string mK2_FLAG;
        private string mK2_TIME;
        private int mCOST_MANAGE;
        private string mENABLE_PLAN;
        private int mPRJ_COMPANY_ID;
        private string mPRJ_COMPANY_NAME;
        private string mPRJ_SOB;
        private string mOBJ_TYPE;
        private int mPAY_COMPANY_ID;
        private string mPAY_COMPANY_NAME;
        private string mOBJ_SORT;
        private string mOBJ_STATUS;
        private string mOBJ_ISNEW;
        private string mCALCULATION;
        private string mJL_UNIT;
        private string mNCC_PAY;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo obj_name;
        public static Smark.Data.FieldInfo par_id;
        public static Smark.Data.FieldInfo company_id;
        public static Smark.Data.FieldInfo building_area;
        public static Smark.Data.FieldInfo floor_area;
        public static Smark.Data.FieldInfo sale_area;
        public static Smark.Data.FieldInfo comprising_area;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo obj_display_id;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo cost_manage;
        public static Smark.Data.FieldInfo enable_plan;
        public static Smark.Data.FieldInfo prj_company_id;
        public static Smark.Data.FieldInfo prj_company_name;
        public static Smark.Data.FieldInfo prj_sob;
        public static Smark.Data.FieldInfo obj_type;
        public static Smark.Data.FieldInfo pay_company_id;
        public static Smark.Data.FieldInfo pay_company_name;
        public static Smark.Data.FieldInfo obj_sort;
        public static Smark.Data.FieldInfo obj_status;
        public static Smark.Data.FieldInfo obj_isnew;
        public static Smark.Data.FieldInfo calculation;
        public static Smark.Data.FieldInfo jl_unit;
        public static Smark.Data.FieldInfo ncc_pay;
        #endregion
    }
}
