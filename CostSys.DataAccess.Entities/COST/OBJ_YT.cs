/*
 * Maps one row of COST_OBJ_YT, which pairs an OBJ_ID with a YT_ID and carries its own four area
 * figures and a SHARE_TYPE string, alongside ID, DELETE_FLAG and operator columns. Each property
 * setter stores the value and calls EntityState.FieldChange with the column name. The static
 * constructor builds one FieldInfo for each of the eleven columns. The area columns have the same
 * names as those on OBJ but are separate values, so nothing here sums them into the OBJ row or
 * checks them against it.
 */
using System;
using Smark.Data;
using Smark.Data.Linq;
using Smark.Data.Mappings;
using CostSys.DataAccess.Entities.COST;

namespace CostSys.DataAccess.Entities.COST
{
   [Serializable]
	public partial class OBJ_YT: DataObject, IOBJ_YT
	{
		#region 应用数据字段

        /// <summary>
        /// ID is an int key separate from OBJ_ID and YT_ID, and the setter accepts and records any
        /// int.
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
                EntityState.FieldChange("ID");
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
        /// No check in this class stops two rows from holding the same OBJ_ID and YT_ID pair.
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
        /// If one row has BUILDING_AREA 60 and another has 40 for the same OBJ_ID, the two stay
        /// independent doubles, and this class does not compare their sum of 100 with
        /// OBJ.BUILDING_AREA.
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
        /// SHARE_TYPE is free text, and its value does not change how the area properties are read
        /// or written here.
        /// </summary>
        public virtual string SHARE_TYPE
        {
            get
            {
                return this.mSHARE_TYPE;
            }
            set
            {
                this.mSHARE_TYPE = value;
                EntityState.FieldChange("SHARE_TYPE");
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
                EntityState.FieldChange("OPER_ID");
            }
        }

        
        /// <summary>
        /// OPER_TIME is a string, so no date format is checked.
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
        /// Does no setup; values come only through the setters, and each setter records its own
        /// column.
        /// </summary>
        public OBJ_YT()
        {
        }

        /// <summary>
        /// Runs once before the type is first used, and the eleven FieldInfo entries follow the
        /// property order.
        /// </summary>
        static OBJ_YT()
        {
            id = new FieldInfo("COST_OBJ_YT", "ID");
            delete_flag = new FieldInfo("COST_OBJ_YT", "DELETE_FLAG");
            obj_id = new FieldInfo("COST_OBJ_YT", "OBJ_ID");
            yt_id = new FieldInfo("COST_OBJ_YT", "YT_ID");
            building_area = new FieldInfo("COST_OBJ_YT", "BUILDING_AREA");
            floor_area = new FieldInfo("COST_OBJ_YT", "FLOOR_AREA");
            sale_area = new FieldInfo("COST_OBJ_YT", "SALE_AREA");
            comprising_area = new FieldInfo("COST_OBJ_YT", "COMPRISING_AREA");
            share_type = new FieldInfo("COST_OBJ_YT", "SHARE_TYPE");
            oper_id = new FieldInfo("COST_OBJ_YT", "OPER_ID");
            oper_time = new FieldInfo("COST_OBJ_YT", "OPER_TIME");
        }
		
		#region 扩展数据字段

		#endregion
	}
}
