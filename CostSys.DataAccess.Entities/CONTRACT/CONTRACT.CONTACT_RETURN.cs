/*
 * Maps rows of the CONTRACT_CONTACT_RETURN table onto objects. The static constructor binds each
 * column name to that table once, and each property stores its value and reports the column name
 * to EntityState.FieldChange when set. Identifiers are int, and dates, times and status are plain
 * strings that are never parsed. The class derives from DataObject and implements ICONTACT_RETURN.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// CONTRACT_CONTACT_RETURN object.
    /// </summary>
    [Serializable]
    public partial class CONTACT_RETURN : DataObject, ICONTACT_RETURN
    {
        #region Constructors

        /// <summary>
        /// The class is named CONTACT_RETURN, but its table is CONTRACT_CONTACT_RETURN. The binding
        /// comes only from these strings, not from the class name, and the constructor runs once
        /// before first use of the type.
        /// </summary>
        static CONTACT_RETURN()
        {

            glide_no = new FieldInfo("CONTRACT_CONTACT_RETURN", "GLIDE_NO");
            contact_id = new FieldInfo("CONTRACT_CONTACT_RETURN", "CONTACT_ID");
            change_unit = new FieldInfo("CONTRACT_CONTACT_RETURN", "CHANGE_UNIT");
            return_date = new FieldInfo("CONTRACT_CONTACT_RETURN", "RETURN_DATE");
            return_status = new FieldInfo("CONTRACT_CONTACT_RETURN", "RETURN_STATUS");
            oper_id = new FieldInfo("CONTRACT_CONTACT_RETURN", "OPER_ID");
            oper_time = new FieldInfo("CONTRACT_CONTACT_RETURN", "OPER_TIME");
            source_flag = new FieldInfo("CONTRACT_CONTACT_RETURN", "SOURCE_FLAG");
            processid = new FieldInfo("CONTRACT_CONTACT_RETURN", "PROCESSID");
            delete_flag = new FieldInfo("CONTRACT_CONTACT_RETURN", "DELETE_FLAG");

        }

        /// <summary>
        /// Adds no setup of its own, so no column is reported as changed until a setter runs.
        /// </summary>
        public CONTACT_RETURN()
        {
        }

        #endregion

        #region Public Properties


        /// <summary>
        /// The int setters accept any value, including 0 and negatives, and report the column even
        /// when the value is unchanged.
        /// </summary>
        public virtual int GLIDE_NO
        {
            get { return mGLIDE_NO; }
            set
            {
                mGLIDE_NO = value;

                EntityState.FieldChange("GLIDE_NO");
            }
        }

        public virtual int CONTACT_ID
        {
            get { return mCONTACT_ID; }
            set
            {
                mCONTACT_ID = value;

                EntityState.FieldChange("CONTACT_ID");
            }
        }

        public virtual string CHANGE_UNIT
        {
            get { return mCHANGE_UNIT; }
            set
            {
                mCHANGE_UNIT = value;

                EntityState.FieldChange("CHANGE_UNIT");
            }
        }

        /// <summary>
        /// RETURN_DATE is stored as text with no parsing, so two different spellings of the same
        /// day are kept as two different values.
        /// </summary>
        public virtual string RETURN_DATE
        {
            get { return mRETURN_DATE; }
            set
            {
                mRETURN_DATE = value;

                EntityState.FieldChange("RETURN_DATE");
            }
        }

        /// <summary>
        /// No set of allowed values is enforced for RETURN_STATUS; any string, including null, is
        /// stored and reported.
        /// </summary>
        public virtual string RETURN_STATUS
        {
            get { return mRETURN_STATUS; }
            set
            {
                mRETURN_STATUS = value;

                EntityState.FieldChange("RETURN_STATUS");
            }
        }

        /// <summary>
        /// OPER_ID and OPER_TIME are not filled in automatically. The setters only store what the
        /// caller passes, so the caller must set both for them to carry values.
        /// </summary>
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
        /// SOURCE_FLAG is an int while DELETE_FLAG is a string, so each flag must be compared using
        /// its own type.
        /// </summary>
        public virtual int SOURCE_FLAG
        {
            get { return mSOURCE_FLAG; }
            set
            {
                mSOURCE_FLAG = value;

                EntityState.FieldChange("SOURCE_FLAG");
            }
        }

        public virtual string PROCESSID
        {
            get { return mPROCESSID; }
            set
            {
                mPROCESSID = value;

                EntityState.FieldChange("PROCESSID");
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
