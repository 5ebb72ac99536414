/*
 * Maps a row of CONTRACT_ALLOT onto a serializable DataObject with seven column properties. Each
 * setter stores its value and then reports the column name through EntityState.FieldChange. The
 * static constructor creates one FieldInfo per column under the same table name.
 */
using System;
using System.Data;
using Smark.Data;
using Smark.Data.Sql;
using Smark.Data.Dialect;
using Smark.Data.Mappings; 


namespace CostSys.DataAccess.Entities.CONTRACT
{
    [Serializable()]
    public partial class ALLOT:DataObject, IALLOT  // class begin here！
    {
		#region Entity Properties

        public virtual int CONTRACT_ID
        {
          get { return mCONTRACT_ID; }
          set 
          {
            mCONTRACT_ID = value;
            EntityState.FieldChange("CONTRACT_ID");
          }
        }
		

        public virtual int OBJ_ID
        {
          get { return mOBJ_ID; }
          set 
          {
            mOBJ_ID = value;
            EntityState.FieldChange("OBJ_ID");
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
		

        public virtual int OPER_ID
        {
          get { return mOPER_ID; }
          set 
          {
            mOPER_ID = value;
            EntityState.FieldChange("OPER_ID");
          }
        }
		

        public virtual string OPER_TIME
        {
          get { return mOPER_TIME; }
          set 
          {
            mOPER_TIME = value;
            EntityState.FieldChange("OPER_TIME");
          }
        }
		

        /// <summary>
        /// PAR_ID is an int with no range check. Zero or a negative value is stored and reported
        /// like any other value.
        /// </summary>
        public virtual int PAR_ID
        {
          get { return mPAR_ID; }
          set 
          {
            mPAR_ID = value;
            EntityState.FieldChange("PAR_ID");
          }
        }
		

        /// <summary>
        /// Held as free text; the setter accepts any string, including null.
        /// </summary>
        public virtual string OBJ_TYPE
        {
          get { return mOBJ_TYPE; }
          set 
          {
            mOBJ_TYPE = value;
            EntityState.FieldChange("OBJ_TYPE");
          }
        }
		

        #endregion
 
        #region Foreign Properties
 
        #endregion
 
        #region Constructors

        public ALLOT()
        { 
        }

        /// <summary>
        /// Each assignment is independent of the others, so their order has no effect. The column
        /// strings match the names the setters report.
        /// </summary>
        static ALLOT()
        {
            contract_id = new FieldInfo("CONTRACT_ALLOT", "CONTRACT_ID");
            obj_id = new FieldInfo("CONTRACT_ALLOT", "OBJ_ID");
            delete_flag = new FieldInfo("CONTRACT_ALLOT", "DELETE_FLAG");
            oper_id = new FieldInfo("CONTRACT_ALLOT", "OPER_ID");
            oper_time = new FieldInfo("CONTRACT_ALLOT", "OPER_TIME");
            par_id = new FieldInfo("CONTRACT_ALLOT", "PAR_ID");
            obj_type = new FieldInfo("CONTRACT_ALLOT", "OBJ_TYPE");
        }

        #endregion

		#region Views
		#endregion
	}
}
