namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CONTACT_FLOW
    {
        #region Private Fields
        private int mCONTACT_ID;
        private string mDELETE_FLAG;
        private string mCONTACT_DISPLAY_ID;
        private int mCONTRACT_CHANGE_ID;
        private int mOBJ_ID;
        private string mREMARK;
        private int mCONTRACT_ID;
        private string mCC_UNIT;
        private string mPROFESSIONAL;
        private double mACCEPT_SUM;
        private string mCHANGE_UNIT;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mGH_FLAG;
        private string mLX_TYPE;
        private string mSX_TYPE;
        private string mISREAD;
        private string mREAD_TIME;
        private string mIMG_SRC;
        private byte[] mFILE_PATH;
        private byte[] mIMG_SRC_B;
        private int mCHANGE_CONTRACT_ID;
        private string mFINISH_DATE;
        private string mPROCESSID;
        private string mCHANGE_RANGE;
        private int mCHANGE_GLIDENO;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo contact_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo contact_display_id;
        public static Smark.Data.FieldInfo contract_change_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo contract_id;
        public static Smark.Data.FieldInfo cc_unit;
        public static Smark.Data.FieldInfo professional;
        public static Smark.Data.FieldInfo accept_sum;
        public static Smark.Data.FieldInfo change_unit;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo gh_flag;
        public static Smark.Data.FieldInfo lx_type;
        public static Smark.Data.FieldInfo sx_type;
        public static Smark.Data.FieldInfo isread;
        public static Smark.Data.FieldInfo read_time;
        public static Smark.Data.FieldInfo img_src;
        public static Smark.Data.FieldInfo file_path;
        public static Smark.Data.FieldInfo img_src_b;
        public static Smark.Data.FieldInfo change_contract_id;
        public static Smark.Data.FieldInfo finish_date;
        public static Smark.Data.FieldInfo processid;
        public static Smark.Data.FieldInfo change_range;
        public static Smark.Data.FieldInfo change_glideno;
        #endregion
    }
}
