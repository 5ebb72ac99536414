/*
 * Maps a PRO_COST_PLAN_CHANGE_FLOW row to an object holding six columns: three int keys, a delete
 * flag string and two double amounts. One FieldInfo per column is built in the static constructor
 * and shared across instances. Each setter reports its column through base.EntityState.FieldChange
 * right after assigning the value.
 */
namespace CostSys.DataAccess.Entities.PRO
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    [Serializable]
    public partial class COST_PLAN_CHANGE_FLOW : DataObject, ICOST_PLAN_CHANGE_FLOW
    {
        /// <summary>
        /// All six descriptors use the same table string. Adding a column needs both a FieldInfo
        /// here and a setter that passes the same column name to FieldChange.
        /// </summary>
        static COST_PLAN_CHANGE_FLOW()
        {
            glide_no = new FieldInfo("PRO_COST_PLAN_CHANGE_FLOW", "GLIDE_NO");
            delete_flag = new FieldInfo("PRO_COST_PLAN_CHANGE_FLOW", "DELETE_FLAG");
            hort_glide_no = new FieldInfo("PRO_COST_PLAN_CHANGE_FLOW", "HORT_GLIDE_NO");
            prj_plan_id = new FieldInfo("PRO_COST_PLAN_CHANGE_FLOW", "PRJ_PLAN_ID");
            old_plan_sum = new FieldInfo("PRO_COST_PLAN_CHANGE_FLOW", "OLD_PLAN_SUM");
            change_sum = new FieldInfo("PRO_COST_PLAN_CHANGE_FLOW", "CHANGE_SUM");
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

        /// <summary>
        /// HORT_GLIDE_NO and PRJ_PLAN_ID are plain ints with no lookup, so 0 is stored and reported
        /// like any other value.
        /// </summary>
        public virtual int HORT_GLIDE_NO
        {
            get
            {
                return this.mHORT_GLIDE_NO;
            }
            set
            {
                this.mHORT_GLIDE_NO = value;
                base.EntityState.FieldChange("HORT_GLIDE_NO");
            }
        }

        public virtual int PRJ_PLAN_ID
        {
            get
            {
                return this.mPRJ_PLAN_ID;
            }
            set
            {
                this.mPRJ_PLAN_ID = value;
                base.EntityState.FieldChange("PRJ_PLAN_ID");
            }
        }

        public virtual double OLD_PLAN_SUM
        {
            get
            {
                return this.mOLD_PLAN_SUM;
            }
            // OLD_PLAN_SUM and CHANGE_SUM are stored side by side with no arithmetic between them.
            // Neither is derived from the other, so a caller that wants both must assign both.
            set
            {
                this.mOLD_PLAN_SUM = value;
                base.EntityState.FieldChange("OLD_PLAN_SUM");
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
    }
}
