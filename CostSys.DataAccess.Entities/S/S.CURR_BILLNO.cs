/*
 * Maps a row of S_CURR_BILLNO onto a serializable DataObject with three string properties. Each
 * setter stores its value and then reports the column name through EntityState.FieldChange. The
 * static constructor creates the FieldInfo objects.
 */
using System;
using System.Data;
using Smark.Data;
using Smark.Data.Sql;
using Smark.Data.Dialect;
using Smark.Data.Mappings; 


namespace CostSys.DataAccess.Entities.S
{
    [Serializable()]
    public partial class CURR_BILLNO:DataObject, ICURR_BILLNO  // class begin here！
    {
		#region Entity Properties

        public virtual string BILL_TYPE
        {
          get { return mBILL_TYPE; }
          set 
          {
            mBILL_TYPE = value;
            EntityState.FieldChange("BILL_TYPE");
          }
        }
		

        public virtual string PARAM
        {
          get { return mPARAM; }
          set 
          {
            mPARAM = value;
            EntityState.FieldChange("PARAM");
          }
        }
		

        /// <summary>
        /// CURR_VALUE is a string, so any numeric reading or incrementing is up to the caller. As
        /// text, "10" sorts before "9".
        /// </summary>
        public virtual string CURR_VALUE
        {
          get { return mCURR_VALUE; }
          set 
          {
            mCURR_VALUE = value;
            EntityState.FieldChange("CURR_VALUE");
          }
        }
		

        #endregion
 
        #region Foreign Properties
 
        #endregion
 
        #region Constructors

        public CURR_BILLNO()
        { 
        }

        /// <summary>
        /// Runs once before first use. The table and column strings must match the setters' names.
        /// </summary>
        static CURR_BILLNO()
        {
            bill_type = new FieldInfo("S_CURR_BILLNO", "BILL_TYPE");
            param = new FieldInfo("S_CURR_BILLNO", "PARAM");
            curr_value = new FieldInfo("S_CURR_BILLNO", "CURR_VALUE");
        }

        #endregion

		#region Views
		#endregion
	}
}
