/*
 * Maps a row of CONTRACT_CONTACT_RETURN_FILE onto a serializable DataObject with four properties.
 * Each setter stores its value and then reports the column name to EntityState. The static
 * constructor builds the matching FieldInfo objects.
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
    public partial class CONTACT_RETURN_FILE:DataObject, ICONTACT_RETURN_FILE  // class begin here！
    {
		#region Entity Properties

        public virtual int FILE_ID
        {
          get { return mFILE_ID; }
          set 
          {
            mFILE_ID = value;
            EntityState.FieldChange("FILE_ID");
          }
        }
		

        public virtual int RETURN_ID
        {
          get { return mRETURN_ID; }
          set 
          {
            mRETURN_ID = value;
            EntityState.FieldChange("RETURN_ID");
          }
        }
		

        public virtual string FILE_NAME
        {
          get { return mFILE_NAME; }
          set 
          {
            mFILE_NAME = value;
            EntityState.FieldChange("FILE_NAME");
          }
        }
		

        /// <summary>
        /// FILE_PATH is stored as given, with no path normalisation and no existence check.
        /// </summary>
        public virtual string FILE_PATH
        {
          get { return mFILE_PATH; }
          set 
          {
            mFILE_PATH = value;
            EntityState.FieldChange("FILE_PATH");
          }
        }
		

        #endregion
 
        #region Foreign Properties
 
        #endregion
 
        #region Constructors

        public CONTACT_RETURN_FILE()
        { 
        }

        /// <summary>
        /// The table string is used exactly as spelled, and each column string matches the name its
        /// setter reports.
        /// </summary>
        static CONTACT_RETURN_FILE()
        {
            file_id = new FieldInfo("CONTRACT_CONTACT_RETURN_FILE", "FILE_ID");
            return_id = new FieldInfo("CONTRACT_CONTACT_RETURN_FILE", "RETURN_ID");
            file_name = new FieldInfo("CONTRACT_CONTACT_RETURN_FILE", "FILE_NAME");
            file_path = new FieldInfo("CONTRACT_CONTACT_RETURN_FILE", "FILE_PATH");
        }

        #endregion

		#region Views
		#endregion
	}
}
