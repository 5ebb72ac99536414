/*
 * Holds one row of COST_OBJ_YT_CHANGE_FLOW: an OBJ_ID and YT_ID pair with the four area figures
 * recorded under both OLD_ and NEW_ names, plus GLIDE_NO and operator columns. Every setter writes
 * the value and then reports the column to EntityState.FieldChange. The static constructor
 * prepares thirteen FieldInfo descriptors from the table and column names. The class has the
 * OBJ_YT keys and the OBJ_CHANGE_FLOW area pairs but no DELETE_FLAG or K2 columns, and it fills in
 * no OLD_ value from OBJ_YT, so callers supply both sides.
 */
using System;
using Smark.Data;
using Smark.Data.Linq;
using Smark.Data.Mappings;
using CostSys.DataAccess.Entities.COST;

namespace CostSys.DataAccess.Entities.COST
{
   [Serializable]
	public partial class OBJ_YT_CHANGE_FLOW: DataObject, IOBJ_YT_CHANGE_FLOW
	{
		#region 应用数据字段

        /// <summary>
        /// GLIDE_NO is written like every other column: the setter always records it, so assigning
        /// it on an existing row marks it as changed.
        /// </summary>
        public virtual int GLIDE_NO
        {
            get
            {
                return this.mGLIDE_NO;
            }
            set
            {
                this.mGLIDE_NO = value;
                EntityState.FieldChange("GLIDE_NO");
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
                EntityState.FieldChange("OBJ_ID");
            }
        }

        
        /// <summary>
        /// YT_ID and OBJ_ID are stored as plain ints, and no check here confirms that a matching
        /// OBJ_YT row exists.
        /// </summary>
        public virtual int YT_ID
        {
            get
            {
                return this.mYT_ID;
            }
            set
            {
                this.mYT_ID = value;
                EntityState.FieldChange("YT_ID");
            }
        }

        
        /// <summary>
        /// OLD_ values are plain doubles set by the caller. For a pairing whose BUILDING_AREA moves
        /// from 60 to 75, OLD_BUILDING_AREA would be set to 60 and NEW_BUILDING_AREA to 75, and
        /// nothing here derives the difference of 15.
        /// </summary>
        public virtual double OLD_BUILDING_AREA
        {
            get
            {
                return this.mOLD_BUILDING_AREA;
            }
            set
            {
                this.mOLD_BUILDING_AREA = value;
                EntityState.FieldChange("OLD_BUILDING_AREA");
            }
        }

        
        public virtual double OLD_FLOOR_AREA
        {
            get
            {
                return this.mOLD_FLOOR_AREA;
            }
            set
            {
                this.mOLD_FLOOR_AREA = value;
                EntityState.FieldChange("OLD_FLOOR_AREA");
            }
        }

        
        public virtual double OLD_SALE_AREA
        {
            get
            {
                return this.mOLD_SALE_AREA;
            }
            set
            {
                this.mOLD_SALE_AREA = value;
                EntityState.FieldChange("OLD_SALE_AREA");
            }
        }

        
        public virtual double OLD_COMPRISING_AREA
        {
            get
            {
                return this.mOLD_COMPRISING_AREA;
            }
            set
            {
                this.mOLD_COMPRISING_AREA = value;
                EntityState.FieldChange("OLD_COMPRISING_AREA");
            }
        }

        
        /// <summary>
        /// Setting only some NEW_ columns records only those columns, and the others keep whatever
        /// value they already had.
        /// </summary>
        public virtual double NEW_BUILDING_AREA
        {
            get
            {
                return this.mNEW_BUILDING_AREA;
            }
            set
            {
                this.mNEW_BUILDING_AREA = value;
                EntityState.FieldChange("NEW_BUILDING_AREA");
            }
        }

        
        public virtual double NEW_FLOOR_AREA
        {
            get
            {
                return this.mNEW_FLOOR_AREA;
            }
            set
            {
                this.mNEW_FLOOR_AREA = value;
                EntityState.FieldChange("NEW_FLOOR_AREA");
            }
        }

        
        public virtual double NEW_SALE_AREA
        {
            get
            {
                return this.mNEW_SALE_AREA;
            }
            set
            {
                this.mNEW_SALE_AREA = value;
                EntityState.FieldChange("NEW_SALE_AREA");
            }
        }

        
        public virtual double NEW_COMPRISING_AREA
        {
            get
            {
                return this.mNEW_COMPRISING_AREA;
            }
            set
            {
                this.mNEW_COMPRISING_AREA = value;
                EntityState.FieldChange("NEW_COMPRISING_AREA");
            }
        }

        
        /// <summary>
        /// OPER_ID is an int with no range check, and 0 is recorded like any other value.
        /// </summary>
        public virtual int OPER_ID
        {
            get
            {
                return this.mOPER_ID;
            }
            set
            {
                this.mOPER_ID = value;
                EntityState.FieldChange("OPER_ID");
            }
        }

        
        /// <summary>
        /// OPER_TIME is stored as text with no format check.
        /// </summary>
        public virtual string OPER_TIME
        {
            get
            {
                return this.mOPER_TIME;
            }
            set
            {
                this.mOPER_TIME = value;
                EntityState.FieldChange("OPER_TIME");
            }
        }

		#endregion

        /// <summary>
        /// Does no setup; each value must be assigned through its setter for the change to be
        /// recorded.
        /// </summary>
        public OBJ_YT_CHANGE_FLOW()
        {
        }

        /// <summary>
        /// Lists thirteen FieldInfo entries in the same order as the properties, with YT_ID third,
        /// after GLIDE_NO and OBJ_ID.
        /// </summary>
        static OBJ_YT_CHANGE_FLOW()
        {
            glide_no = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "GLIDE_NO");
            obj_id = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "OBJ_ID");
            yt_id = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "YT_ID");
            old_building_area = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "OLD_BUILDING_AREA");
            old_floor_area = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "OLD_FLOOR_AREA");
            old_sale_area = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "OLD_SALE_AREA");
            old_comprising_area = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "OLD_COMPRISING_AREA");
            new_building_area = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "NEW_BUILDING_AREA");
            new_floor_area = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "NEW_FLOOR_AREA");
            new_sale_area = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "NEW_SALE_AREA");
            new_comprising_area = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "NEW_COMPRISING_AREA");
            oper_id = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "OPER_ID");
            oper_time = new FieldInfo("COST_OBJ_YT_CHANGE_FLOW", "OPER_TIME");
        }
		
		#region 扩展数据字段

		#endregion
	}
}
