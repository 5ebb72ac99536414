namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class CGDD
    {
        #region Private Fields
        private int mREQUESTPAY_ID;
        private string mDDH;
        private string mDDRQ;
        private string mGYS;
        private string mCGY;
        private string mCGBM;
        private double mZJE;
        private double mDHJE;
        private double mRKJE;
        private double mFPJE;
        private double mWKP;
        private double mSQJE;
        private double mDDWSQ;
        private double mFPWSQ;
        private double mFKJE;
        private double mDDWFK;
        private double mFPWFK;
        private string mGSID;
        private string mXMID;
        private string mDELETE_FLAG;
        private double mDDBCQKJE;
        private double mDDWQKJE;
        private double mDDFPWQKJE;
        private double mDDBCKKJE;
        private double mDDBCFKJE;
        private double mDDYFJE;
        private double mREAL_SUM;
        private double mAPPLY_SUM;
        private double mNTOTALASTNUM;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo requestpay_id;
        public static Smark.Data.FieldInfo ddh;
        public static Smark.Data.FieldInfo ddrq;
        public static Smark.Data.FieldInfo gys;
        public static Smark.Data.FieldInfo cgy;
        public static Smark.Data.FieldInfo cgbm;
        public static Smark.Data.FieldInfo zje;
        public static Smark.Data.FieldInfo dhje;
        public static Smark.Data.FieldInfo rkje;
        public static Smark.Data.FieldInfo fpje;
        public static Smark.Data.FieldInfo wkp;
        public static Smark.Data.FieldInfo sqje;
        public static Smark.Data.FieldInfo ddwsq;
        public static Smark.Data.FieldInfo fpwsq;
        public static Smark.Data.FieldInfo fkje;
        public static Smark.Data.FieldInfo ddwfk;
        public static Smark.Data.FieldInfo fpwfk;
        public static Smark.Data.FieldInfo gsid;
        public static Smark.Data.FieldInfo xmid;
        public static Smark.Data.FieldInfo real_sum;
        public static Smark.Data.FieldInfo apply_sum;
        public static Smark.Data.FieldInfo ddbcqkje;
        public static Smark.Data.FieldInfo ddwqkje;
        public static Smark.Data.FieldInfo ddfpwqkje;
        public static Smark.Data.FieldInfo ddbckkje;
        public static Smark.Data.FieldInfo ddbcfkje;
        public static Smark.Data.FieldInfo ddyfje;
        public static Smark.Data.FieldInfo delete_flag;
        public static Smark.Data.FieldInfo ntotalastnum;
        #endregion
    }
}
