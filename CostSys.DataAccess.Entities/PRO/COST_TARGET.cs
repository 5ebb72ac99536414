/*
 * Maps one PRO_COST_TARGET row to an object with eight properties: two int ids, an int operator
 * id, and strings for the version type, delete flag, K2 columns and operation time. The static
 * constructor fills the shared FieldInfo descriptors for these columns once per process. Each
 * setter stores its value and reports the column name through base.EntityState.FieldChange, so
 * every assigned column is marked.
 */
namespace CostSys.DataAccess.Entities.PRO
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    [Serializable]
    public partial class COST_TARGET : DataObject, ICOST_TARGET
    {
        /// <summary>
        /// Each descriptor pairs the PRO_COST_TARGET table string with one column name. The same
        /// names reappear in the FieldChange calls below and must stay identical.
        /// </summary>
        static COST_TARGET()
        {
            target_id = new FieldInfo("PRO_COST_TARGET", "TARGET_ID");
            delete_flag = new FieldInfo("PRO_COST_TARGET", "DELETE_FLAG");
            obj_id = new FieldInfo("PRO_COST_TARGET", "OBJ_ID");
            version_type = new FieldInfo("PRO_COST_TARGET", "VERSION_TYPE");
            k2_flag = new FieldInfo("PRO_COST_TARGET", "K2_FLAG");
            k2_time = new FieldInfo("PRO_COST_TARGET", "K2_TIME");
            oper_id = new FieldInfo("PRO_COST_TARGET", "OPER_ID");
            oper_time = new FieldInfo("PRO_COST_TARGET", "OPER_TIME");
        }

        public virtual int TARGET_ID
        {
            get
            {
                return this.mTARGET_ID;
            }
            set
            {
                this.mTARGET_ID = value;
                // TARGET_ID is assigned and marked exactly like every other property. The setter
                // gives it no special handling.
                base.EntityState.FieldChange("TARGET_ID");
            }
        }

        public virtual string DELETE_FLAG
        {
            get
            {
                return this.mDELETE_FLAG;
            }
            set
            {
                this.mDELETE_FLAG = value;
                base.EntityState.FieldChange("DELETE_FLAG");
            }
        }

        public virtual int OBJ_ID
        {
            get
            {
                return this.mOBJ_ID;
            }
            set
            {
                this.mOBJ_ID = value;
                base.EntityState.FieldChange("OBJ_ID");
            }
        }

        /// <summary>
        /// VERSION_TYPE is free text with no list of allowed values enforced here, so a misspelled
        /// version type is stored and tracked like any other.
        /// </summary>
        public virtual string VERSION_TYPE
        {
            get
            {
                return this.mVERSION_TYPE;
            }
            set
            {
                this.mVERSION_TYPE = value;
                base.EntityState.FieldChange("VERSION_TYPE");
            }
        }

        public virtual string K2_FLAG
        {
            get
            {
                return this.mK2_FLAG;
            }
            set
            {
                // Assigning K2_FLAG does not touch K2_TIME. Each string column is reported only
                // when its own setter runs.
                this.mK2_FLAG = value;
                base.EntityState.FieldChange("K2_FLAG");
            }
        }

        public virtual string K2_TIME
        {
            get
            {
                return this.mK2_TIME;
            }
            set
            {
                this.mK2_TIME = value;
                base.EntityState.FieldChange("K2_TIME");
            }
        }

        public virtual int OPER_ID
        {
            get
            {
                return this.mOPER_ID;
            }
            set
            {
                // OPER_ID and OPER_TIME are independent setters: assigning the operator does not
                // update OPER_TIME, so each needs its own assignment.
                this.mOPER_ID = value;
                base.EntityState.FieldChange("OPER_ID");
            }
        }

        public virtual string OPER_TIME
        {
            get
            {
                return this.mOPER_TIME;
            }
            set
            {
                this.mOPER_TIME = value;
                base.EntityState.FieldChange("OPER_TIME");
            }
        }
    }
}
