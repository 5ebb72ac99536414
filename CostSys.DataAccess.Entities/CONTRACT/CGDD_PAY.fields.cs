namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CGDD_PAY
    {
        #region Private Fields
        private int mREQUESTPAY_ID;
        private int mPAY_ID;
        private string mDDH;
        private double mDDBCFKJE;
        private double mDDYFJE;
        private string mDELETE_FLAG;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo pay_id;
        public static Smark.Data.FieldInfo requestpay_id;
        public static Smark.Data.FieldInfo ddh;
        public static Smark.Data.FieldInfo ddbcfkje;
        public static Smark.Data.FieldInfo ddyfje;
        public static Smark.Data.FieldInfo delete_flag;
        #endregion
    }
}
