/*
 * Represents a PRO_COST_TARGET_CHANGE_FLOW row with nine columns: five int ids, three double
 * amounts and a delete flag string. The static constructor creates the nine FieldInfo descriptors
 * once for all instances, each naming PRO_COST_TARGET_CHANGE_FLOW and one column. Getters return
 * the stored value as is. Setters store the value and then call base.EntityState.FieldChange with
 * the column name, so OLD_COST_SUM, CHANGE_SUM and EXPECT_SUM are each tracked separately.
 */
namespace CostSys.DataAccess.Entities.PRO
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    [Serializable]
    public partial class COST_TARGET_CHANGE_FLOW : DataObject, ICOST_TARGET_CHANGE_FLOW
    {
        /// <summary>
        /// Each line is independent of the others, so delete_flag coming after the amount columns
        /// has no effect. Only the table and column strings matter.
        /// </summary>
        static COST_TARGET_CHANGE_FLOW()
        {
            glide_no = new FieldInfo("PRO_COST_TARGET_CHANGE_FLOW", "GLIDE_NO");
            target_id = new FieldInfo("PRO_COST_TARGET_CHANGE_FLOW", "TARGET_ID");
            obj_id = new FieldInfo("PRO_COST_TARGET_CHANGE_FLOW", "OBJ_ID");
            account_id = new FieldInfo("PRO_COST_TARGET_CHANGE_FLOW", "ACCOUNT_ID");
            hort_glide_no = new FieldInfo("PRO_COST_TARGET_CHANGE_FLOW", "HORT_GLIDE_NO");
            old_cost_sum = new FieldInfo("PRO_COST_TARGET_CHANGE_FLOW", "OLD_COST_SUM");
            change_sum = new FieldInfo("PRO_COST_TARGET_CHANGE_FLOW", "CHANGE_SUM");
            delete_flag = new FieldInfo("PRO_COST_TARGET_CHANGE_FLOW", "DELETE_FLAG");
            expect_sum = new FieldInfo("PRO_COST_TARGET_CHANGE_FLOW", "EXPECT_SUM");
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
                // TARGET_ID, OBJ_ID and ACCOUNT_ID take any int. No check ties them to each other
                // or to existing rows.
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

        public virtual int ACCOUNT_ID
        {
            get
            {
                return this.mACCOUNT_ID;
            }
            set
            {
                this.mACCOUNT_ID = value;
                base.EntityState.FieldChange("ACCOUNT_ID");
            }
        }

        public virtual int HORT_GLIDE_NO
        {
            get
            {
                return this.mHORT_GLIDE_NO;
            }
            set
            {
                // HORT_GLIDE_NO is tracked under its own column. Nothing here checks that it
                // matches another row's GLIDE_NO.
                this.mHORT_GLIDE_NO = value;
                base.EntityState.FieldChange("HORT_GLIDE_NO");
            }
        }

        public virtual double OLD_COST_SUM
        {
            get
            {
                return this.mOLD_COST_SUM;
            }
            set
            {
                // No sum is computed here. With OLD_COST_SUM 1000.0, CHANGE_SUM 250.0 and
                // EXPECT_SUM 900.0, the entity keeps all three exactly as assigned, so any
                // relation among them is up to the code that sets them.
                this.mOLD_COST_SUM = value;
                base.EntityState.FieldChange("OLD_COST_SUM");
            }
        }

        public virtual double CHANGE_SUM
        {
            get
            {
                return this.mCHANGE_SUM;
            }
            set
            {
                this.mCHANGE_SUM = value;
                base.EntityState.FieldChange("CHANGE_SUM");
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

        public virtual double EXPECT_SUM
        {
            get
            {
                return this.mEXPECT_SUM;
            }
            set
            {
                // EXPECT_SUM is a double that reports its own change. Assigning it leaves the
                // other two amounts and their change records untouched.
                this.mEXPECT_SUM = value;
                base.EntityState.FieldChange("EXPECT_SUM");
            }
        }
    }
}
