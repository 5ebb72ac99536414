/*
 * Maps one row of COST_OBJ, the widest of these entities, with 28 columns: int ids, four double
 * area figures, names, and many string flags. Every setter writes the private value and then
 * passes the column name to EntityState.FieldChange, so the entity knows which columns were
 * touched. The static constructor builds a matching FieldInfo for each of the 28 columns from the
 * table name and the column name. OBJ_CHANGE_FLOW, OBJ_YT and OBJ_YT_CHANGE_FLOW also have an
 * OBJ_ID column and the same area names, but this class reads none of them.
 */
using System;
using Smark.Data;
using Smark.Data.Linq;
using Smark.Data.Mappings;
using CostSys.DataAccess.Entities.COST;

namespace CostSys.DataAccess.Entities.COST
{
   [Serializable]
	public partial class OBJ: DataObject, IOBJ
	{
		#region 应用数据字段

        /// <summary>
        /// OBJ_ID is an int, like the OBJ_ID columns of the other entities here, so the values
        /// compare directly without conversion.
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

        
        /// <summary>
        /// DELETE_FLAG, like the other string columns, accepts any text or null, and the setter
        /// enforces no allowed set of values.
        /// </summary>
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

        
        /// <summary>
        /// OBJ_NAME and OBJ_DISPLAY_ID are both strings, and OBJ_DISPLAY_ID is separate from the
        /// int OBJ_ID, so changing one records nothing for the other.
        /// </summary>
        public virtual string OBJ_NAME
        {
            get
            {
                return this.mOBJ_NAME;
            }
            set
            {
                this.mOBJ_NAME = value;
                EntityState.FieldChange("OBJ_NAME");
            }
        }

        
        /// <summary>
        /// PAR_ID holds another int with no check against OBJ_ID, so a row may carry its own OBJ_ID
        /// here, or 0.
        /// </summary>
        public virtual int PAR_ID
        {
            get
            {
                return this.mPAR_ID;
            }
            set
            {
                this.mPAR_ID = value;
                EntityState.FieldChange("PAR_ID");
            }
        }

        
        public virtual int COMPANY_ID
        {
            get
            {
                return this.mCOMPANY_ID;
            }
            set
            {
                this.mCOMPANY_ID = value;
                EntityState.FieldChange("COMPANY_ID");
            }
        }

        
        /// <summary>
        /// The four area columns are doubles: an area of 1234.56 is stored as the nearest binary
        /// value, and sums across objects may differ from a decimal total in the last digits.
        /// </summary>
        public virtual double BUILDING_AREA
        {
            get
            {
                return this.mBUILDING_AREA;
            }
            set
            {
                this.mBUILDING_AREA = value;
                EntityState.FieldChange("BUILDING_AREA");
            }
        }

        
        public virtual double FLOOR_AREA
        {
            get
            {
                return this.mFLOOR_AREA;
            }
            set
            {
                this.mFLOOR_AREA = value;
                EntityState.FieldChange("FLOOR_AREA");
            }
        }

        
        public virtual double SALE_AREA
        {
            get
            {
                return this.mSALE_AREA;
            }
            set
            {
                this.mSALE_AREA = value;
                EntityState.FieldChange("SALE_AREA");
            }
        }

        
        public virtual double COMPRISING_AREA
        {
            get
            {
                return this.mCOMPRISING_AREA;
            }
            set
            {
                this.mCOMPRISING_AREA = value;
                EntityState.FieldChange("COMPRISING_AREA");
            }
        }

        
        /// <summary>
        /// OPER_ID is an int, and this class checks no link from it to any other table.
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
        /// OPER_TIME is a string, so no date parsing, format check or time-zone handling happens
        /// here, and whatever text is set is recorded.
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

        
        public virtual string OBJ_DISPLAY_ID
        {
            get
            {
                return this.mOBJ_DISPLAY_ID;
            }
            set
            {
                this.mOBJ_DISPLAY_ID = value;
                EntityState.FieldChange("OBJ_DISPLAY_ID");
            }
        }

        
        /// <summary>
        /// K2_FLAG and K2_TIME are separate unchecked strings, and setting one neither sets nor
        /// clears the other.
        /// </summary>
        public virtual string K2_FLAG
        {
            get
            {
                return this.mK2_FLAG;
            }
            set
            {
                this.mK2_FLAG = value;
                EntityState.FieldChange("K2_FLAG");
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
                EntityState.FieldChange("K2_TIME");
            }
        }

        
        /// <summary>
        /// COST_MANAGE is an int, unlike the string flag columns around it, so callers assign a
        /// number here rather than text.
        /// </summary>
        public virtual int COST_MANAGE
        {
            get
            {
                return this.mCOST_MANAGE;
            }
            set
            {
                this.mCOST_MANAGE = value;
                EntityState.FieldChange("COST_MANAGE");
            }
        }

        
        public virtual string ENABLE_PLAN
        {
            get
            {
                return this.mENABLE_PLAN;
            }
            set
            {
                this.mENABLE_PLAN = value;
                EntityState.FieldChange("ENABLE_PLAN");
            }
        }

        
        /// <summary>
        /// PRJ_COMPANY_ID and PRJ_COMPANY_NAME are set independently, and each assignment records
        /// only its own column, so changing the id alone leaves the stored name as it was.
        /// </summary>
        public virtual int PRJ_COMPANY_ID
        {
            get
            {
                return this.mPRJ_COMPANY_ID;
            }
            set
            {
                this.mPRJ_COMPANY_ID = value;
                EntityState.FieldChange("PRJ_COMPANY_ID");
            }
        }

        
        public virtual string PRJ_COMPANY_NAME
        {
            get
            {
                return this.mPRJ_COMPANY_NAME;
            }
            set
            {
                this.mPRJ_COMPANY_NAME = value;
                EntityState.FieldChange("PRJ_COMPANY_NAME");
            }
        }

        
        /// <summary>
        /// PRJ_SOB is stored and recorded as plain text with no lookup.
        /// </summary>
        public virtual string PRJ_SOB
        {
            get
            {
                return this.mPRJ_SOB;
            }
            set
            {
                this.mPRJ_SOB = value;
                EntityState.FieldChange("PRJ_SOB");
            }
        }

        
        public virtual string OBJ_TYPE
        {
            get
            {
                return this.mOBJ_TYPE;
            }
            set
            {
                this.mOBJ_TYPE = value;
                EntityState.FieldChange("OBJ_TYPE");
            }
        }

        
        /// <summary>
        /// PAY_COMPANY_ID and PAY_COMPANY_NAME work like the PRJ_COMPANY pair: each is recorded
        /// separately, and neither updates the other.
        /// </summary>
        public virtual int PAY_COMPANY_ID
        {
            get
            {
                return this.mPAY_COMPANY_ID;
            }
            set
            {
                this.mPAY_COMPANY_ID = value;
                EntityState.FieldChange("PAY_COMPANY_ID");
            }
        }

        
        public virtual string PAY_COMPANY_NAME
        {
            get
            {
                return this.mPAY_COMPANY_NAME;
            }
            set
            {
                this.mPAY_COMPANY_NAME = value;
                EntityState.FieldChange("PAY_COMPANY_NAME");
            }
        }

        
        public virtual string OBJ_SORT
        {
            get
            {
                return this.mOBJ_SORT;
            }
            set
            {
                this.mOBJ_SORT = value;
                EntityState.FieldChange("OBJ_SORT");
            }
        }

        
        /// <summary>
        /// OBJ_TYPE, OBJ_SORT and OBJ_STATUS are three independent strings, and setting one records
        /// only its own column.
        /// </summary>
        public virtual string OBJ_STATUS
        {
            get
            {
                return this.mOBJ_STATUS;
            }
            set
            {
                this.mOBJ_STATUS = value;
                EntityState.FieldChange("OBJ_STATUS");
            }
        }

        
        /// <summary>
        /// OBJ_ISNEW is text, not a bool, so any text is stored as given and nothing converts it to
        /// true or false.
        /// </summary>
        public virtual string OBJ_ISNEW
        {
            get
            {
                return this.mOBJ_ISNEW;
            }
            set
            {
                this.mOBJ_ISNEW = value;
                EntityState.FieldChange("OBJ_ISNEW");
            }
        }

        
        /// <summary>
        /// CALCULATION is stored only as a string, and nothing here evaluates or parses it.
        /// </summary>
        public virtual string CALCULATION
        {
            get
            {
                return this.mCALCULATION;
            }
            set
            {
                this.mCALCULATION = value;
                EntityState.FieldChange("CALCULATION");
            }
        }

        
        /// <summary>
        /// JL_UNIT and NCC_PAY follow the same pattern and are the last two columns, matching the
        /// last two FieldInfo lines in the static constructor.
        /// </summary>
        public virtual string JL_UNIT
        {
            get
            {
                return this.mJL_UNIT;
            }
            set
            {
                this.mJL_UNIT = value;
                EntityState.FieldChange("JL_UNIT");
            }
        }

        
        public virtual string NCC_PAY
        {
            get
            {
                return this.mNCC_PAY;
            }
            set
            {
                this.mNCC_PAY = value;
                EntityState.FieldChange("NCC_PAY");
            }
        }

		#endregion

        /// <summary>
        /// Creates an empty entity; C# guarantees that the static constructor has already run by
        /// the time this body executes.
        /// </summary>
        public OBJ()
        {
        }

        /// <summary>
        /// Keeps one entry per property, 28 properties above and 28 FieldInfo assignments here in
        /// the same order. Adding a column means adding a property that passes its name to
        /// FieldChange and adding a line here.
        /// </summary>
        static OBJ()
        {
            obj_id = new FieldInfo("COST_OBJ", "OBJ_ID");
            delete_flag = new FieldInfo("COST_OBJ", "DELETE_FLAG");
            obj_name = new FieldInfo("COST_OBJ", "OBJ_NAME");
            par_id = new FieldInfo("COST_OBJ", "PAR_ID");
            company_id = new FieldInfo("COST_OBJ", "COMPANY_ID");
            building_area = new FieldInfo("COST_OBJ", "BUILDING_AREA");
            floor_area = new FieldInfo("COST_OBJ", "FLOOR_AREA");
            sale_area = new FieldInfo("COST_OBJ", "SALE_AREA");
            comprising_area = new FieldInfo("COST_OBJ", "COMPRISING_AREA");
            oper_id = new FieldInfo("COST_OBJ", "OPER_ID");
            oper_time = new FieldInfo("COST_OBJ", "OPER_TIME");
            obj_display_id = new FieldInfo("COST_OBJ", "OBJ_DISPLAY_ID");
            k2_flag = new FieldInfo("COST_OBJ", "K2_FLAG");
            k2_time = new FieldInfo("COST_OBJ", "K2_TIME");
            cost_manage = new FieldInfo("COST_OBJ", "COST_MANAGE");
            enable_plan = new FieldInfo("COST_OBJ", "ENABLE_PLAN");
            prj_company_id = new FieldInfo("COST_OBJ", "PRJ_COMPANY_ID");
            prj_company_name = new FieldInfo("COST_OBJ", "PRJ_COMPANY_NAME");
            prj_sob = new FieldInfo("COST_OBJ", "PRJ_SOB");
            obj_type = new FieldInfo("COST_OBJ", "OBJ_TYPE");
            pay_company_id = new FieldInfo("COST_OBJ", "PAY_COMPANY_ID");
            pay_company_name = new FieldInfo("COST_OBJ", "PAY_COMPANY_NAME");
            obj_sort = new FieldInfo("COST_OBJ", "OBJ_SORT");
            obj_status = new FieldInfo("COST_OBJ", "OBJ_STATUS");
            obj_isnew = new FieldInfo("COST_OBJ", "OBJ_ISNEW");
            calculation = new FieldInfo("COST_OBJ", "CALCULATION");
            jl_unit = new FieldInfo("COST_OBJ", "JL_UNIT");
            ncc_pay = new FieldInfo("COST_OBJ", "NCC_PAY");
        }
		
		#region 扩展数据字段

		#endregion
	}
}
