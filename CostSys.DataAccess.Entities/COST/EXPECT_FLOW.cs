/*
 * Maps one row of the COST_EXPECT_FLOW table to an object with seven properties. Each property
 * reads and writes a private value, and every write reports the column name to
 * EntityState.FieldChange so the entity records the change. The static constructor runs once,
 * before the type is first used, and builds one FieldInfo per column from the table name and the
 * column name. The setters and these descriptors use the same column spellings, so renaming a
 * column means changing both places.
 */
using System;
using Smark.Data;
using Smark.Data.Linq;
using Smark.Data.Mappings;
using CostSys.DataAccess.Entities.COST;

namespace CostSys.DataAccess.Entities.COST
{
   [Serializable]
	public partial class EXPECT_FLOW: DataObject, IEXPECT_FLOW
	{
		#region 应用数据字段

        public virtual int GLIDE_NO
        {
            get
            {
                return this.mGLIDE_NO;
            }
            set
            {
                this.mGLIDE_NO = value;
                // The change is recorded on every assignment, even when the new value equals the
                // old one, because the setter compares nothing.
                EntityState.FieldChange("GLIDE_NO");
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
                EntityState.FieldChange("DELETE_FLAG");
            }
        }

        
        public virtual string IN_FLAG
        {
            get
            {
                return this.mIN_FLAG;
            }
            set
            {
                this.mIN_FLAG = value;
                EntityState.FieldChange("IN_FLAG");
            }
        }

        
        /// <summary>
        /// The amount is held as a double, so amounts are binary approximations: 0.1 + 0.2 gives
        /// 0.30000000000000004, not 0.3, and equality tests on sums need a tolerance.
        /// </summary>
        public virtual double CURR_SUM
        {
            get
            {
                return this.mCURR_SUM;
            }
            set
            {
                this.mCURR_SUM = value;
                EntityState.FieldChange("CURR_SUM");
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
                this.mREMARK = value;
                EntityState.FieldChange("REMARK");
            }
        }

        
        /// <summary>
        /// OBJ_ID and PRJ_PLAN_ID accept any int, including 0 and negative values, and nothing in
        /// this class checks them against another row.
        /// </summary>
        public virtual int OBJ_ID
        {
            get
            {
                return this.mOBJ_ID;
            }
            set
            {
                this.mOBJ_ID = value;
                EntityState.FieldChange("OBJ_ID");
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
                EntityState.FieldChange("PRJ_PLAN_ID");
            }
        }

		#endregion

        public EXPECT_FLOW()
        {
        }

        static EXPECT_FLOW()
        {
            glide_no = new FieldInfo("COST_EXPECT_FLOW", "GLIDE_NO");
            delete_flag = new FieldInfo("COST_EXPECT_FLOW", "DELETE_FLAG");
            in_flag = new FieldInfo("COST_EXPECT_FLOW", "IN_FLAG");
            curr_sum = new FieldInfo("COST_EXPECT_FLOW", "CURR_SUM");
            remark = new FieldInfo("COST_EXPECT_FLOW", "REMARK");
            obj_id = new FieldInfo("COST_EXPECT_FLOW", "OBJ_ID");
            prj_plan_id = new FieldInfo("COST_EXPECT_FLOW", "PRJ_PLAN_ID");
        }
		
		#region 扩展数据字段

		#endregion
	}
}
