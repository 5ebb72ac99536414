/*
 * Maps rows of the CONTRACT_SXFYQR table onto objects. The static constructor binds each column
 * name to that table once, and each property's setter stores the value and then calls
 * EntityState.FieldChange with that column's name. Identifiers are int, fees are double, and
 * dates, times, flags and notes are plain strings. No property reads or adjusts another, so
 * related values such as the two fees or the K2 flag and time stay consistent only if the caller
 * sets them together.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// CONTRACT_SXFYQR object.
    /// </summary>
    [Serializable]
    public partial class CONTRACT_SXFYQR : DataObject, ICONTRACT_SXFYQR
    {
        #region Constructors

        /// <summary>
        /// Runs once, before the type is first used. Here the table name matches the class name,
        /// but the binding still comes only from these strings, and each string must match the name
        /// used by the matching setter.
        /// </summary>
        static CONTRACT_SXFYQR()
        {

            fee_confirm_id = new FieldInfo("CONTRACT_SXFYQR", "FEE_CONFIRM_ID");
            fee_display_id = new FieldInfo("CONTRACT_SXFYQR", "FEE_DISPLAY_ID");
            obj_id = new FieldInfo("CONTRACT_SXFYQR", "OBJ_ID");
            contract_contact_id = new FieldInfo("CONTRACT_SXFYQR", "CONTRACT_CONTACT_ID");
            professional = new FieldInfo("CONTRACT_SXFYQR", "PROFESSIONAL");
            finish_date = new FieldInfo("CONTRACT_SXFYQR", "FINISH_DATE");
            finish_info = new FieldInfo("CONTRACT_SXFYQR", "FINISH_INFO");
            declear_fee = new FieldInfo("CONTRACT_SXFYQR", "DECLEAR_FEE");
            confirm_fee = new FieldInfo("CONTRACT_SXFYQR", "CONFIRM_FEE");
            remark = new FieldInfo("CONTRACT_SXFYQR", "REMARK");
            k2_flag = new FieldInfo("CONTRACT_SXFYQR", "K2_FLAG");
            k2_time = new FieldInfo("CONTRACT_SXFYQR", "K2_TIME");
            processid = new FieldInfo("CONTRACT_SXFYQR", "PROCESSID");
            oper_id = new FieldInfo("CONTRACT_SXFYQR", "OPER_ID");
            oper_time = new FieldInfo("CONTRACT_SXFYQR", "OPER_TIME");
            delete_flag = new FieldInfo("CONTRACT_SXFYQR", "DELETE_FLAG");

        }

        /// <summary>
        /// Adds no setup of its own, so an instance has no reported columns until its setters run.
        /// </summary>
        public CONTRACT_SXFYQR()
        {
        }

        #endregion

        #region Public Properties


        /// <summary>
        /// FEE_CONFIRM_ID is an int and FEE_DISPLAY_ID is a separate string column. Setting one
        /// never changes the other.
        /// </summary>
        public virtual int FEE_CONFIRM_ID
        {
            get { return mFEE_CONFIRM_ID; }
            set
            {
                mFEE_CONFIRM_ID = value;

                EntityState.FieldChange("FEE_CONFIRM_ID");
            }
        }

        public virtual string FEE_DISPLAY_ID
        {
            get { return mFEE_DISPLAY_ID; }
            set
            {
                mFEE_DISPLAY_ID = value;

                EntityState.FieldChange("FEE_DISPLAY_ID");
            }
        }

        /// <summary>
        /// OBJ_ID and CONTRACT_CONTACT_ID are plain ints; nothing here checks that they point at
        /// existing rows, and 0 or negative values are stored as given.
        /// </summary>
        public virtual int OBJ_ID
        {
            get { return mOBJ_ID; }
            set
            {
                mOBJ_ID = value;

                EntityState.FieldChange("OBJ_ID");
            }
        }

        public virtual int CONTRACT_CONTACT_ID
        {
            get { return mCONTRACT_CONTACT_ID; }
            set
            {
                mCONTRACT_CONTACT_ID = value;

                EntityState.FieldChange("CONTRACT_CONTACT_ID");
            }
        }

        public virtual string PROFESSIONAL
        {
            get { return mPROFESSIONAL; }
            set
            {
                mPROFESSIONAL = value;

                EntityState.FieldChange("PROFESSIONAL");
            }
        }

        /// <summary>
        /// FINISH_DATE is text with no parsing or format check.
        /// </summary>
        public virtual string FINISH_DATE
        {
            get { return mFINISH_DATE; }
            set
            {
                mFINISH_DATE = value;

                EntityState.FieldChange("FINISH_DATE");
            }
        }

        public virtual string FINISH_INFO
        {
            get { return mFINISH_INFO; }
            set
            {
                mFINISH_INFO = value;

                EntityState.FieldChange("FINISH_INFO");
            }
        }

        /// <summary>
        /// DECLEAR_FEE and CONFIRM_FEE are independent doubles with no range check. For example,
        /// setting DECLEAR_FEE to 1000 leaves CONFIRM_FEE at its previous value, and nothing
        /// compares the two.
        /// </summary>
        public virtual double DECLEAR_FEE
        {
            get { return mDECLEAR_FEE; }
            set
            {
                mDECLEAR_FEE = value;

                EntityState.FieldChange("DECLEAR_FEE");
            }
        }

        public virtual double CONFIRM_FEE
        {
            get { return mCONFIRM_FEE; }
            set
            {
                mCONFIRM_FEE = value;

                EntityState.FieldChange("CONFIRM_FEE");
            }
        }

        public virtual string REMARK
        {
            get { return mREMARK; }
            set
            {
                mREMARK = value;

                EntityState.FieldChange("REMARK");
            }
        }

        /// <summary>
        /// Setting K2_FLAG does not stamp K2_TIME; each setter stores and reports only its own
        /// column.
        /// </summary>
        public virtual string K2_FLAG
        {
            get { return mK2_FLAG; }
            set
            {
                mK2_FLAG = value;

                EntityState.FieldChange("K2_FLAG");
            }
        }

        public virtual string K2_TIME
        {
            get { return mK2_TIME; }
            set
            {
                mK2_TIME = value;

                EntityState.FieldChange("K2_TIME");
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

        /// <summary>
        /// OPER_ID and OPER_TIME are stored only as supplied by the caller; nothing fills them in
        /// on assignment.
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
        /// The DELETE_FLAG setter stores the text and reports the column; nothing in this class
        /// interprets the flag.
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

        #endregion
    }
}
