/*
 * Represents one row of T_FEE_TRANSFER_DETAIL. Each property setter stores the value and then
 * calls EntityState.FieldChange with that column's name, so the entity records each assignment
 * made through a property. The static constructor fills one static FieldInfo per column, and all
 * six use the same T_FEE_TRANSFER_DETAIL table string, which must stay identical in every entry.
 */
using System;
using Smark.Data;
using Smark.Data.Linq;
using Smark.Data.Mappings;
using CostSys.DataAccess.Entities.COST;

namespace CostSys.DataAccess.Entities.COST
{
   [Serializable]
	public partial class FEE_TRANSFER_DETAIL: DataObject, IFEE_TRANSFER_DETAIL
	{
		#region 应用数据字段

        public virtual int TRANSFER_DETAIL_ID
        {
            get
            {
                return this.mTRANSFER_DETAIL_ID;
            }
            set
            {
                this.mTRANSFER_DETAIL_ID = value;
                EntityState.FieldChange("TRANSFER_DETAIL_ID");
            }
        }

        
        /// <summary>
        /// TRANSFER_ID, MID_ACCOUNT_ID and YT_ID are plain ints with no range check, and 0 is
        /// stored and recorded like any other value.
        /// </summary>
        public virtual int TRANSFER_ID
        {
            get
            {
                return this.mTRANSFER_ID;
            }
            set
            {
                this.mTRANSFER_ID = value;
                EntityState.FieldChange("TRANSFER_ID");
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

        
        public virtual int MID_ACCOUNT_ID
        {
            get
            {
                return this.mMID_ACCOUNT_ID;
            }
            set
            {
                this.mMID_ACCOUNT_ID = value;
                EntityState.FieldChange("MID_ACCOUNT_ID");
            }
        }

        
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
        /// As a double, a fee of 10.10 is stored as the nearest binary value, so totals built from
        /// many detail rows can differ from a decimal sum in the last digits.
        /// </summary>
        public virtual double TRANSFER_FEE
        {
            get
            {
                return this.mTRANSFER_FEE;
            }
            set
            {
                this.mTRANSFER_FEE = value;
                EntityState.FieldChange("TRANSFER_FEE");
            }
        }

		#endregion

        public FEE_TRANSFER_DETAIL()
        {
        }

        /// <summary>
        /// This runs once before the type is first used, so the six descriptors are set before any
        /// of them is read.
        /// </summary>
        static FEE_TRANSFER_DETAIL()
        {
            transfer_detail_id = new FieldInfo("T_FEE_TRANSFER_DETAIL", "TRANSFER_DETAIL_ID");
            transfer_id = new FieldInfo("T_FEE_TRANSFER_DETAIL", "TRANSFER_ID");
            delete_flag = new FieldInfo("T_FEE_TRANSFER_DETAIL", "DELETE_FLAG");
            mid_account_id = new FieldInfo("T_FEE_TRANSFER_DETAIL", "MID_ACCOUNT_ID");
            yt_id = new FieldInfo("T_FEE_TRANSFER_DETAIL", "YT_ID");
            transfer_fee = new FieldInfo("T_FEE_TRANSFER_DETAIL", "TRANSFER_FEE");
        }
		
		#region 扩展数据字段

		#endregion
	}
}
