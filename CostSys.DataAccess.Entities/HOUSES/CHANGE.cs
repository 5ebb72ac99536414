/*
 * Maps one row of the HOUSES_CHANGE table to an object with eight properties, one per column. The
 * static constructor builds one FieldInfo per column from the table name and the column name, and
 * every instance shares these descriptors. Each setter stores the value first and then passes the
 * column name to base.EntityState.FieldChange, so the inherited state is told which columns were
 * assigned.
 */
namespace CostSys.DataAccess.Entities.HOUSES
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    [Serializable]
    public partial class CHANGE : DataObject, ICHANGE
    {
        /// <summary>
        /// Runs once, before CHANGE is first used. Static fields are not carried by [Serializable]
        /// instance serialization, so these descriptors are rebuilt in each process rather than
        /// restored.
        /// </summary>
        static CHANGE()
        {
            change_id = new FieldInfo("HOUSES_CHANGE", "CHANGE_ID");
            old_houses_id = new FieldInfo("HOUSES_CHANGE", "OLD_HOUSES_ID");
            houses_id = new FieldInfo("HOUSES_CHANGE", "HOUSES_ID");
            delete_flag = new FieldInfo("HOUSES_CHANGE", "DELETE_FLAG");
            oper_id = new FieldInfo("HOUSES_CHANGE", "OPER_ID");
            oper_time = new FieldInfo("HOUSES_CHANGE", "OPER_TIME");
            k2_flag = new FieldInfo("HOUSES_CHANGE", "K2_FLAG");
            k2_time = new FieldInfo("HOUSES_CHANGE", "K2_TIME");
        }

        public virtual int CHANGE_ID
        {
            get
            {
                return this.mCHANGE_ID;
            }
            set
            {
                this.mCHANGE_ID = value;
                // Called after the store and without comparing the old and new values. Setting
                // CHANGE_ID to 5 and then to 5 again makes two FieldChange calls. Keep this string
                // identical to the column name in the static constructor.
                base.EntityState.FieldChange("CHANGE_ID");
            }
        }

        public virtual int OLD_HOUSES_ID
        {
            get
            {
                return this.mOLD_HOUSES_ID;
            }
            set
            {
                this.mOLD_HOUSES_ID = value;
                // OLD_HOUSES_ID and HOUSES_ID are independent ints. Nothing here checks that they
                // differ or that either one matches an existing row.
                base.EntityState.FieldChange("OLD_HOUSES_ID");
            }
        }

        public virtual int HOUSES_ID
        {
            get
            {
                return this.mHOUSES_ID;
            }
            set
            {
                this.mHOUSES_ID = value;
                base.EntityState.FieldChange("HOUSES_ID");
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

        public virtual int OPER_ID
        {
            get
            {
                return this.mOPER_ID;
            }
            set
            {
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
                // OPER_TIME is held as a plain string, so assignment does no date parsing or
                // format check. Whatever text is set is stored and reported as changed.
                base.EntityState.FieldChange("OPER_TIME");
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
                // K2_FLAG and K2_TIME are separate string setters. Assigning the flag does not
                // fill in the time, and a null assignment is accepted and still reported.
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
    }
}
