/*
 * Maps one row of the CONTRACT_CGDD table onto an object. The static constructor builds one
 * FieldInfo per column, each pairing the table name with a column name. Each public property wraps
 * a backing field: reading returns the stored value, and writing stores the value and then passes
 * that column's name to EntityState.FieldChange. The class derives from DataObject, implements
 * ICGDD and is marked Serializable, so instances can go through .NET runtime serialization.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// CGDD object.
    /// </summary>
    [Serializable]
    public partial class CGDD : DataObject, ICGDD
    {
        #region Constructors

        /// <summary>
        /// The runtime runs this static constructor once, before the type is first used, so every
        /// column descriptor exists before any instance or query reaches it. Each column string
        /// here must match the name that the matching setter passes to FieldChange; for example,
        /// ddh is bound to "DDH" and the DDH setter reports "DDH". Static fields are not part of an
        /// instance's serialized state, so they come only from this constructor.
        /// </summary>
        static CGDD()
        {

            requestpay_id = new FieldInfo("CONTRACT_CGDD", "REQUESTPAY_ID");
            ddh = new FieldInfo("CONTRACT_CGDD", "DDH");
            ddrq = new FieldInfo("CONTRACT_CGDD", "DDRQ");
            gys = new FieldInfo("CONTRACT_CGDD", "GYS");
            cgy = new FieldInfo("CONTRACT_CGDD", "CGY");
            cgbm = new FieldInfo("CONTRACT_CGDD", "CGBM");
            zje = new FieldInfo("CONTRACT_CGDD", "ZJE");
            dhje = new FieldInfo("CONTRACT_CGDD", "DHJE");
            rkje = new FieldInfo("CONTRACT_CGDD", "RKJE");
            fpje = new FieldInfo("CONTRACT_CGDD", "FPJE");
            wkp = new FieldInfo("CONTRACT_CGDD", "WKP");
            sqje = new FieldInfo("CONTRACT_CGDD", "SQJE");
            ddwsq = new FieldInfo("CONTRACT_CGDD", "DDWSQ");
            fpwsq = new FieldInfo("CONTRACT_CGDD", "FPWSQ");
            fkje = new FieldInfo("CONTRACT_CGDD", "FKJE");
            ddwfk = new FieldInfo("CONTRACT_CGDD", "DDWFK");
            fpwfk = new FieldInfo("CONTRACT_CGDD", "FPWFK");
            gsid = new FieldInfo("CONTRACT_CGDD", "GSID");
            xmid = new FieldInfo("CONTRACT_CGDD", "XMID");
            real_sum = new FieldInfo("CONTRACT_CGDD", "REAL_SUM");
            apply_sum = new FieldInfo("CONTRACT_CGDD", "APPLY_SUM");

            // These descriptors use the same table-and-column pattern as those above. Each
            // assignment touches only its own static field, so the order of these statements has
            // no effect.
            ddbcqkje = new FieldInfo("CONTRACT_CGDD", "DDBCQKJE");
            ddwqkje = new FieldInfo("CONTRACT_CGDD", "DDWQKJE");
            ddfpwqkje = new FieldInfo("CONTRACT_CGDD", "DDFPWQKJE"); ;
            ddbckkje = new FieldInfo("CONTRACT_CGDD", "DDBCKKJE");
            ddbcfkje = new FieldInfo("CONTRACT_CGDD", "DDBCFKJE");
            ddyfje = new FieldInfo("CONTRACT_CGDD", "DDYFJE");
            delete_flag = new FieldInfo("CONTRACT_CGDD", "DELETE_FLAG");
            ntotalastnum= new FieldInfo("CONTRACT_CGDD", "NTOTALASTNUM");

        }

        /// <summary>
        /// Adds no setup of its own, so constructing an instance calls FieldChange for no column; a
        /// column is reported only when its setter runs.
        /// </summary>
        public CGDD()
        {
        }

        #endregion

        #region Public Properties




        /// <summary>
        /// Every property below follows one pattern: the getter returns the backing field as is,
        /// and the setter stores the new value first and then calls EntityState.FieldChange with
        /// the column name. The call is unconditional, so assigning a value the property already
        /// holds, such as setting REQUESTPAY_ID to 5 when it is already 5, still makes the call.
        /// </summary>
        public virtual int REQUESTPAY_ID
        {
            get { return mREQUESTPAY_ID; }
            set
            {
                mREQUESTPAY_ID = value;

                EntityState.FieldChange("REQUESTPAY_ID");
            }
        }




        /// <summary>
        /// String setters do no trimming and no null or length check, so null, empty or overlong
        /// text is stored and reported exactly like any other value.
        /// </summary>
        public virtual string DDH
        {
            get { return mDDH; }
            set
            {
                mDDH = value;

                EntityState.FieldChange("DDH");
            }
        }




        /// <summary>
        /// DDRQ is held as a string rather than a date, so nothing parses or checks its format;
        /// whatever text is assigned is what the object carries for that column.
        /// </summary>
        public virtual string DDRQ
        {
            get { return mDDRQ; }
            set
            {
                mDDRQ = value;

                EntityState.FieldChange("DDRQ");
            }
        }




        public virtual string GYS
        {
            get { return mGYS; }
            set
            {
                mGYS = value;

                EntityState.FieldChange("GYS");
            }
        }




        public virtual string CGY
        {
            get { return mCGY; }
            set
            {
                mCGY = value;

                EntityState.FieldChange("CGY");
            }
        }




        public virtual string CGBM
        {
            get { return mCGBM; }
            set
            {
                mCGBM = value;

                EntityState.FieldChange("CGBM");
            }
        }




        /// <summary>
        /// Amount properties are double, and their setters accept any double, including negatives,
        /// NaN and infinity, with no range check. Values keep binary rounding, so 0.1 + 0.2 is
        /// stored as 0.30000000000000004.
        /// </summary>
        public virtual double ZJE
        {
            get { return mZJE; }
            set
            {
                mZJE = value;

                EntityState.FieldChange("ZJE");
            }
        }




        public virtual double DHJE
        {
            get { return mDHJE; }
            set
            {
                mDHJE = value;

                EntityState.FieldChange("DHJE");
            }
        }




        public virtual double RKJE
        {
            get { return mRKJE; }
            set
            {
                mRKJE = value;

                EntityState.FieldChange("RKJE");
            }
        }




        public virtual double FPJE
        {
            get { return mFPJE; }
            set
            {
                mFPJE = value;

                EntityState.FieldChange("FPJE");
            }
        }




        public virtual double WKP
        {
            get { return mWKP; }
            set
            {
                mWKP = value;

                EntityState.FieldChange("WKP");
            }
        }




        public virtual double SQJE
        {
            get { return mSQJE; }
            set
            {
                mSQJE = value;

                EntityState.FieldChange("SQJE");
            }
        }




        public virtual double DDWSQ
        {
            get { return mDDWSQ; }
            set
            {
                mDDWSQ = value;

                EntityState.FieldChange("DDWSQ");
            }
        }




        public virtual double FPWSQ
        {
            get { return mFPWSQ; }
            set
            {
                mFPWSQ = value;

                EntityState.FieldChange("FPWSQ");
            }
        }




        public virtual double FKJE
        {
            get { return mFKJE; }
            set
            {
                mFKJE = value;

                EntityState.FieldChange("FKJE");
            }
        }




        public virtual double DDWFK
        {
            get { return mDDWFK; }
            set
            {
                mDDWFK = value;

                EntityState.FieldChange("DDWFK");
            }
        }




        public virtual double FPWFK
        {
            get { return mFPWFK; }
            set
            {
                mFPWFK = value;

                EntityState.FieldChange("FPWFK");
            }
        }




        public virtual string GSID
        {
            get { return mGSID; }
            set
            {
                mGSID = value;

                EntityState.FieldChange("GSID");
            }
        }




        public virtual string XMID
        {
            get { return mXMID; }
            set
            {
                mXMID = value;

                EntityState.FieldChange("XMID");
            }
        }




        /// <summary>
        /// DELETE_FLAG is an ordinary string column here: setting it stores the text and reports
        /// "DELETE_FLAG", and nothing in this class reads the flag or acts on its value.
        /// </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set
            {
                mDELETE_FLAG = value;

                EntityState.FieldChange("DELETE_FLAG");
            }
        }




        /// <summary>
        /// These properties appear in a different order from their descriptors in the static
        /// constructor. That is harmless because each setter names its column by string, not by
        /// position.
        /// </summary>
        public virtual double DDBCQKJE
        {
            get { return mDDBCQKJE; }
            set
            {
                mDDBCQKJE = value;

                EntityState.FieldChange("DDBCQKJE");
            }
        }




        public virtual double DDWQKJE
        {
            get { return mDDWQKJE; }
            set
            {
                mDDWQKJE = value;

                EntityState.FieldChange("DDWQKJE");
            }
        }




        public virtual double DDFPWQKJE
        {
            get { return mDDFPWQKJE; }
            set
            {
                mDDFPWQKJE = value;

                EntityState.FieldChange("DDFPWQKJE");
            }
        }




        public virtual double DDBCKKJE
        {
            get { return mDDBCKKJE; }
            set
            {
                mDDBCKKJE = value;

                EntityState.FieldChange("DDBCKKJE");
            }
        }




        public virtual double DDBCFKJE
        {
            get { return mDDBCFKJE; }
            set
            {
                mDDBCFKJE = value;

                EntityState.FieldChange("DDBCFKJE");
            }
        }




        public virtual double DDYFJE
        {
            get { return mDDYFJE; }
            set
            {
                mDDYFJE = value;

                EntityState.FieldChange("DDYFJE");
            }
        }




        /// <summary>
        /// REAL_SUM, APPLY_SUM and the other amounts are stored independently; nothing here derives
        /// one from another or from ZJE. Setting ZJE to 1000 leaves every other amount as it was,
        /// so any totals must be kept consistent by the code that sets them.
        /// </summary>
        public virtual double REAL_SUM
        {
            get { return mREAL_SUM; }
            set
            {
                mREAL_SUM = value;

                EntityState.FieldChange("REAL_SUM");
            }
        }




        public virtual double APPLY_SUM
        {
            get { return mAPPLY_SUM; }
            set
            {
                mAPPLY_SUM = value;

                EntityState.FieldChange("APPLY_SUM");
            }
        }




        /// <summary>
        /// Renaming a property changes neither the column it reports nor the one its descriptor
        /// binds. The FieldChange string and the FieldInfo column name must be edited together so
        /// that both keep naming the same column.
        /// </summary>
        public virtual double NTOTALASTNUM
        {
            get { return mNTOTALASTNUM; }
            set
            {
                mNTOTALASTNUM = value;

                EntityState.FieldChange("NTOTALASTNUM");
            }
        }


        #endregion
    }
}
