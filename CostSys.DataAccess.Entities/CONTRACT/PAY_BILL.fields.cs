namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class PAY_BILL
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mPAY_ID;
        private string mBILL_TYPE;
        private string mBILL_NUMBER;
        private double mBILL_FEE;
        private string mREMARK;
        private string mDELETE_FLAG;
        private string mBILL_DATE;
        private string mACCEPTOR;
        private string mACCEPTOR_ACCOUNT;
        private string mACCEPTOR_BANKNAME;
        private string mACCEPTOR_CARD;
        private string mBILL_NAME;
        private double mSECURITY_RATE;
        private double mSECURITY_MONEY;
        private double mEXPOSURE_MONEY;
        private double mPOUNDAGE_RATE;
        private double mPOUNDAGE_MONEY;
        private string mBUSINESSTYPE;
        private string mTYPENO;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo pay_id;
        public static Smark.Data.FieldInfo bill_type;
        public static Smark.Data.FieldInfo bill_number;
        public static Smark.Data.FieldInfo bill_fee;
        public static Smark.Data.FieldInfo remark;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo bill_date;
        public static Smark.Data.FieldInfo acceptor;
        public static Smark.Data.FieldInfo acceptor_account;
        public static Smark.Data.FieldInfo acceptor_bankname;
        public static Smark.Data.FieldInfo acceptor_card;
        public static Smark.Data.FieldInfo bill_name;
        public static Smark.Data.FieldInfo security_rate;
        public static Smark.Data.FieldInfo security_money;
        public static Smark.Data.FieldInfo exposure_money;
        public static Smark.Data.FieldInfo poundage_rate;
        public static Smark.Data.FieldInfo poundage_money;
        public static Smark.Data.FieldInfo businesstype;
        public static Smark.Data.FieldInfo typeno;
        #endregion
    }
}
