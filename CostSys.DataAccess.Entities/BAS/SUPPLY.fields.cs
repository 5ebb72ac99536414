namespace CostSys.DataAccess.Entities.BAS
{
    public partial class SUPPLY
    {
        #region Private Fields
        private int mSUPPLY_ID;
        private string mSUPPLY_SAP_ID;
        private string mDELETE_FLAG;
        private string mSUPPLY_NAME;
        private string mSUPPLY_PERSON;
        private string mSUPPLY_CARDNO;
        private string mSUPPLY_TYPE;
        private string mBANK_ACCOUNT;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo supply_id;
        public static Smark.Data.FieldInfo supply_sap_id;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo supply_name;
        public static Smark.Data.FieldInfo supply_person;
        public static Smark.Data.FieldInfo supply_cardno;
        public static Smark.Data.FieldInfo supply_type;
        public static Smark.Data.FieldInfo bank_account;
        #endregion
    }
}
