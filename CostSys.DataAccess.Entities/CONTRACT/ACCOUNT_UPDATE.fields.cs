namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class ACCOUNT_UPDATE
    {
        #region Private Fields
        private int mAU_ID;
        private string mAU_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private int mREQUESTPAY_ID;
        private string mOLD_PARTNER_UNIT;
        private string mOLD_BANK_ACCOUNT;
        private string mOLD_CARDNO;
        private string mPARTNER_UNIT;
        private string mBANK_ACCOUNT;
        private string mPARTNER_CARD_NO;
        private string mK2_FLAG;
        private string mK2_TIME;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mDELETE_FLAG;
        private string mJBLX;
        private string mPROCESSID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo au_id;
        public static Smark.Data.FieldInfo au_display_id;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo company_id;
        public static Smark.Data.FieldInfo requestpay_id;
        public static Smark.Data.FieldInfo old_partner_unit;
        public static Smark.Data.FieldInfo old_bank_account;
        public static Smark.Data.FieldInfo old_cardno;
        public static Smark.Data.FieldInfo partner_unit;
        public static Smark.Data.FieldInfo bank_account;
        public static Smark.Data.FieldInfo partner_card_no;
        public static Smark.Data.FieldInfo k2_flag;
        public static Smark.Data.FieldInfo k2_time;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo jblx;
        public static Smark.Data.FieldInfo processid;
        #endregion
    }
}
