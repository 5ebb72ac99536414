/*
 * Represents one HOUSES_CLIENT row with nine properties, each carrying one column's value. The
 * static constructor creates a FieldInfo for every column, keyed by the table name and the column
 * name, and all instances share them. Every setter writes its value first and then names the
 * column to the inherited EntityState through FieldChange.
 */
namespace CostSys.DataAccess.Entities.HOUSES
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    [Serializable]
    public partial class CLIENT : DataObject, ICLIENT
    {
        /// <summary>
        /// The column strings here must match, letter for letter, the names that the setters below
        /// pass to FieldChange. Renaming one without the other leaves the property and its column
        /// under different names.
        /// </summary>
        static CLIENT()
        {
            id = new FieldInfo("HOUSES_CLIENT", "ID");
            houses_client_id = new FieldInfo("HOUSES_CLIENT", "HOUSES_CLIENT_ID");
            type = new FieldInfo("HOUSES_CLIENT", "TYPE");
            name = new FieldInfo("HOUSES_CLIENT", "NAME");
            cidno = new FieldInfo("HOUSES_CLIENT", "CIDNO");
            phone = new FieldInfo("HOUSES_CLIENT", "PHONE");
            delete_flag = new FieldInfo("HOUSES_CLIENT", "DELETE_FLAG");
            oper_id = new FieldInfo("HOUSES_CLIENT", "OPER_ID");
            oper_time = new FieldInfo("HOUSES_CLIENT", "OPER_TIME");
        }

        /// <summary>
        /// ID and HOUSES_CLIENT_ID are separate columns with separate change calls. Assigning one
        /// never touches the other's value or its change record.
        /// </summary>
        public virtual int ID
        {
            get
            {
                return this.mID;
            }
            set
            {
                this.mID = value;
                base.EntityState.FieldChange("ID");
            }
        }

        public virtual int HOUSES_CLIENT_ID
        {
            get
            {
                return this.mHOUSES_CLIENT_ID;
            }
            set
            {
                this.mHOUSES_CLIENT_ID = value;
                base.EntityState.FieldChange("HOUSES_CLIENT_ID");
            }
        }

        public virtual string TYPE
        {
            get
            {
                return this.mTYPE;
            }
            set
            {
                this.mTYPE = value;
                // The change is reported even when the new text equals the current one, so
                // assigning the same TYPE twice makes two FieldChange calls.
                base.EntityState.FieldChange("TYPE");
            }
        }

        public virtual string NAME
        {
            get
            {
                return this.mNAME;
            }
            set
            {
                this.mNAME = value;
                base.EntityState.FieldChange("NAME");
            }
        }

        public virtual string CIDNO
        {
            get
            {
                return this.mCIDNO;
            }
            set
            {
                // CIDNO and PHONE are strings, so leading zeros and symbols such as "+" are kept
                // exactly. No length or format check happens here.
                this.mCIDNO = value;
                base.EntityState.FieldChange("CIDNO");
            }
        }

        public virtual string PHONE
        {
            get
            {
                return this.mPHONE;
            }
            set
            {
                this.mPHONE = value;
                base.EntityState.FieldChange("PHONE");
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
                // Setting DELETE_FLAG removes nothing by itself. Like every other setter, it only
                // stores the text and marks the column as changed.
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
                base.EntityState.FieldChange("OPER_TIME");
            }
        }
    }
}
