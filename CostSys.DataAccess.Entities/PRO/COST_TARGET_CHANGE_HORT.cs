/*
 * Holds a PRO_COST_TARGET_CHANGE_HORT row as ten column properties: four ints and six strings
 * covering the remark, two K2 columns, the delete flag, the operation time and a display number.
 * The static constructor builds the ten FieldInfo descriptors once, each naming the
 * PRO_COST_TARGET_CHANGE_HORT table and one column. Reads return the backing field, and each write
 * stores the value first and then reports its column name to base.EntityState.FieldChange.
 */
namespace CostSys.DataAccess.Entities.PRO
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    [Serializable]
    public partial class COST_TARGET_CHANGE_HORT : DataObject, ICOST_TARGET_CHANGE_HORT
    {
        /// <summary>
        /// Unlike COST_PLAN_CHANGE_HORT, this type has no ACCOUNT_ID, CHANGE_SUM, CHANGE_GLIDE_NO
        /// or PROCESSID column. Code shared between the two types must not assume those properties
        /// exist here.
        /// </summary>
        static COST_TARGET_CHANGE_HORT()
        {
            glide_no = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "GLIDE_NO");
            target_id = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "TARGET_ID");
            obj_id = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "OBJ_ID");
            remark = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "REMARK");
            k2_flag = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "K2_FLAG");
            k2_time = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "K2_TIME");
            delete_flag = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "DELETE_FLAG");
            oper_id = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "OPER_ID");
            oper_time = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "OPER_TIME");
            change_glide_display_no = new FieldInfo("PRO_COST_TARGET_CHANGE_HORT", "CHANGE_GLIDE_DISPLAY_NO");
        }

        public virtual int GLIDE_NO
        {
            get
            {
                return this.mGLIDE_NO;
            }
            set
            {
                this.mGLIDE_NO = value;
                base.EntityState.FieldChange("GLIDE_NO");
            }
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
                // The store happens before FieldChange, so the getter already returns the new
                // TARGET_ID when the change is reported.
                base.EntityState.FieldChange("TARGET_ID");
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

        public virtual string REMARK
        {
            get
            {
                return this.mREMARK;
            }
            set
            {
                // REMARK takes any string, including empty and null, with no trimming or length
                // check before it is stored and marked.
                this.mREMARK = value;
                base.EntityState.FieldChange("REMARK");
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
                // K2_TIME is a string and is not set when K2_FLAG changes. Each one is reported
                // only by its own setter.
                this.mK2_TIME = value;
                base.EntityState.FieldChange("K2_TIME");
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
                // Setting DELETE_FLAG only stores the text and marks the column. It does not clear
                // or change any other property.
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
                // OPER_TIME is stored as text with no parsing, and OPER_ID does not update it.
                // Each needs its own assignment.
                this.mOPER_TIME = value;
                base.EntityState.FieldChange("OPER_TIME");
            }
        }

        public virtual string CHANGE_GLIDE_DISPLAY_NO
        {
            get
            {
                return this.mCHANGE_GLIDE_DISPLAY_NO;
            }
            set
            {
                // This is the only numbering column kept as a string here, since GLIDE_NO is an
                // int. A value like "0012" keeps its leading zeros in this property only.
                this.mCHANGE_GLIDE_DISPLAY_NO = value;
                base.EntityState.FieldChange("CHANGE_GLIDE_DISPLAY_NO");
            }
        }
    }
}
