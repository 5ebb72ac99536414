/*
 * Maps a row of WORKFLOW_BASE onto a serializable DataObject with four properties. Each setter
 * stores its value and then reports the column name through EntityState.FieldChange. The static
 * constructor builds one FieldInfo per column.
 */
using System;
using System.Data;
using Smark.Data;
using Smark.Data.Sql;
using Smark.Data.Dialect;
using Smark.Data.Mappings; 


namespace CostSys.DataAccess.Entities.WORKFLOW
{
    [Serializable()]
    public partial class BASE:DataObject, IBASE  // class begin here！
    {
		#region Entity Properties

        public virtual int WORKFLOW_ID
        {
          get { return mWORKFLOW_ID; }
          set 
          {
            mWORKFLOW_ID = value;
            EntityState.FieldChange("WORKFLOW_ID");
          }
        }
		

        public virtual string WORKFLOW_TYPE
        {
          get { return mWORKFLOW_TYPE; }
          set 
          {
            mWORKFLOW_TYPE = value;
            EntityState.FieldChange("WORKFLOW_TYPE");
          }
        }
		

        public virtual string WORKFLOW_NAME
        {
          get { return mWORKFLOW_NAME; }
          set 
          {
            mWORKFLOW_NAME = value;
            EntityState.FieldChange("WORKFLOW_NAME");
          }
        }
		

        /// <summary>
        /// ROLE_ID is a plain int with no range check. Zero is stored and reported like any other
        /// value.
        /// </summary>
        public virtual int ROLE_ID
        {
          get { return mROLE_ID; }
          set 
          {
            mROLE_ID = value;
            EntityState.FieldChange("ROLE_ID");
          }
        }
		

        #endregion
 
        #region Foreign Properties
 
        #endregion
 
        #region Constructors

        public BASE()
        { 
        }

        /// <summary>
        /// The column strings match the setters' names, and each assignment here is independent of
        /// the others.
        /// </summary>
        static BASE()
        {
            workflow_id = new FieldInfo("WORKFLOW_BASE", "WORKFLOW_ID");
            workflow_type = new FieldInfo("WORKFLOW_BASE", "WORKFLOW_TYPE");
            workflow_name = new FieldInfo("WORKFLOW_BASE", "WORKFLOW_NAME");
            role_id = new FieldInfo("WORKFLOW_BASE", "ROLE_ID");
        }

        #endregion

		#region Views
		#endregion
	}
}
