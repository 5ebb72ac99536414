/*
 * Maps a row of the ERR_LOG table onto a serializable DataObject with five properties. Each setter
 * stores its value and then reports the column name through EntityState.FieldChange. The static
 * constructor builds the matching FieldInfo objects.
 */
using System;
using System.Data;
using Smark.Data;
using Smark.Data.Sql;
using Smark.Data.Dialect;
using Smark.Data.Mappings; 


namespace CostSys.DataAccess.Entities.ERR
{
    [Serializable()]
    public partial class LOG:DataObject, ILOG  // class begin here！
    {
		#region Entity Properties

        public virtual int ERR_ID
        {
          get { return mERR_ID; }
          set 
          {
            mERR_ID = value;
            EntityState.FieldChange("ERR_ID");
          }
        }
		

        /// <summary>
        /// ERR_USER is an int, unlike the string fields beside it. A new instance reads 0 until it
        /// is assigned.
        /// </summary>
        public virtual int ERR_USER
        {
          get { return mERR_USER; }
          set 
          {
            mERR_USER = value;
            EntityState.FieldChange("ERR_USER");
          }
        }
		

        public virtual string ERR_TIME
        {
          get { return mERR_TIME; }
          set 
          {
            mERR_TIME = value;
            EntityState.FieldChange("ERR_TIME");
          }
        }
		

        public virtual string ERR_TYPE
        {
          get { return mERR_TYPE; }
          set 
          {
            mERR_TYPE = value;
            EntityState.FieldChange("ERR_TYPE");
          }
        }
		

        /// <summary>
        /// The message is stored as given, with no length limit or trimming applied here.
        /// </summary>
        public virtual string ERR_MSG
        {
          get { return mERR_MSG; }
          set 
          {
            mERR_MSG = value;
            EntityState.FieldChange("ERR_MSG");
          }
        }
		

        #endregion
 
        #region Foreign Properties
 
        #endregion
 
        #region Constructors

        public LOG()
        { 
        }

        /// <summary>
        /// The column strings here match the names reported by the setters.
        /// </summary>
        static LOG()
        {
            err_id = new FieldInfo("ERR_LOG", "ERR_ID");
            err_user = new FieldInfo("ERR_LOG", "ERR_USER");
            err_time = new FieldInfo("ERR_LOG", "ERR_TIME");
            err_type = new FieldInfo("ERR_LOG", "ERR_TYPE");
            err_msg = new FieldInfo("ERR_LOG", "ERR_MSG");
        }

        #endregion

		#region Views
		#endregion
	}
}
