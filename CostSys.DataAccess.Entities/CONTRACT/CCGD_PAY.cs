/*
 * Maps rows of the CONTRACT_CGDD_PAY table onto objects, with one FieldInfo per column built once
 * in the static constructor and one property per column. Each property setter stores its value and
 * then calls EntityState.FieldChange with that column's name. Several column names here also
 * appear in CGDD, but in this class they are bound to CONTRACT_CGDD_PAY, so the two classes map
 * separate tables.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// CGDD_PAY object.
    /// </summary>
    [Serializable]
    public partial class CGDD_PAY : DataObject, ICGDD_PAY
    {
        #region Constructors

        /// <summary>
        /// Runs once, before the type is first used. pay_id is the only descriptor here whose
        /// column name does not also occur in CGDD.
        /// </summary>
        static CGDD_PAY()
        {

            pay_id = new FieldInfo("CONTRACT_CGDD_PAY", "PAY_ID");
            requestpay_id = new FieldInfo("CONTRACT_CGDD_PAY", "REQUESTPAY_ID");
            ddh = new FieldInfo("CONTRACT_CGDD_PAY", "DDH");
            ddbcfkje = new FieldInfo("CONTRACT_CGDD_PAY", "DDBCFKJE");
            ddyfje = new FieldInfo("CONTRACT_CGDD_PAY", "DDYFJE");
            delete_flag = new FieldInfo("CONTRACT_CGDD_PAY", "DELETE_FLAG");

		}

		public CGDD_PAY()
		{
	    }
		
		#endregion

		#region Public Properties




		/// <summary>
		/// Follows the same setter pattern as CGDD: the value is stored first, FieldChange is
		/// called on every assignment even when the value is unchanged, and no null or range check
		/// is made.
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




        public virtual int PAY_ID
        {
            get { return mPAY_ID; }
            set
            {
                mPAY_ID = value;

                EntityState.FieldChange("PAY_ID");
            }
        }




        public virtual string DDH
        {
            get { return mDDH; }
            set
            {
                mDDH = value;

                EntityState.FieldChange("DDH");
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




        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set
            {
                mDELETE_FLAG = value;

                EntityState.FieldChange("DELETE_FLAG");
            }
        }

        #endregion
    }
}
