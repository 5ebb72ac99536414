/*
 * Maps rows of the CONTRACT_PLAN table to PLAN objects. It has nine virtual properties over
 * backing fields, and each setter stores the value and then flags its column name with
 * EntityState. A static constructor builds the matching FieldInfo objects once for the type.
 * CONTRACT_ID, PRO_PLAN_ID and FEE_APPROVAL_ID are plain integers, and nothing here looks up or
 * checks the records they name.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
	/// <summary>
	/// PLAN DataObject.
	/// </summary>
	[Serializable()]
	public partial class PLAN : DataObject, IPLAN
	{

		#region Public instance properties.

		/// <summary>
		/// GLIDE_NO.
		/// </summary>
		public virtual int GLIDE_NO 
		{
			get 
			{ 
				return mGLIDE_NO;
			}
			set 
			{ 
				// The setter stores first and flags second. Assigning the same number again still
				// flags GLIDE_NO again.
				mGLIDE_NO = @value;
				EntityState.FieldChange("GLIDE_NO");
			}

		}

		/// <summary>
		/// DELETE_FLAG.
		/// </summary>
		public virtual string DELETE_FLAG 
		{
			get 
			{ 
				return mDELETE_FLAG;
			}
			set 
			{ 
				mDELETE_FLAG = @value;
				EntityState.FieldChange("DELETE_FLAG");
			}

		}

		/// <summary>
		/// CONTRACT_ID.
		/// </summary>
		public virtual int CONTRACT_ID 
		{
			get 
			{ 
				return mCONTRACT_ID;
			}
			set 
			{ 
				mCONTRACT_ID = @value;
				EntityState.FieldChange("CONTRACT_ID");
			}

		}

		/// <summary>
		/// PRO_PLAN_ID.
		/// </summary>
		public virtual int PRO_PLAN_ID 
		{
			get 
			{ 
				return mPRO_PLAN_ID;
			}
			set 
			{ 
				mPRO_PLAN_ID = @value;
				EntityState.FieldChange("PRO_PLAN_ID");
			}

		}

		/// <summary>
		/// CURR_PLAN_SUM.
		/// </summary>
		public virtual double CURR_PLAN_SUM 
		{
			get 
			{ 
				return mCURR_PLAN_SUM;
			}
			set 
			{ 
				// CURR_PLAN_SUM is a double with no rounding or range check on assignment.
				mCURR_PLAN_SUM = @value;
				EntityState.FieldChange("CURR_PLAN_SUM");
			}

		}

		/// <summary>
		/// SOURCE_FLAG.
		/// </summary>
		public virtual string SOURCE_FLAG 
		{
			get 
			{ 
				return mSOURCE_FLAG;
			}
			set 
			{ 
				mSOURCE_FLAG = @value;
				EntityState.FieldChange("SOURCE_FLAG");
			}

		}

		/// <summary>
		/// OPER_ID.
		/// </summary>
		public virtual int OPER_ID 
		{
			get 
			{ 
				return mOPER_ID;
			}
			set 
			{ 
				mOPER_ID = @value;
				EntityState.FieldChange("OPER_ID");
			}

		}

		/// <summary>
		/// OPER_TIME.
		/// </summary>
		public virtual string OPER_TIME 
		{
			get 
			{ 
				return mOPER_TIME;
			}
			set 
			{ 
				// OPER_TIME is text, so the timestamp is kept in whatever format the caller
				// writes.
				mOPER_TIME = @value;
				EntityState.FieldChange("OPER_TIME");
			}

		}

		/// <summary>
		/// FEE_APPROVAL_ID.
		/// </summary>
		public virtual int FEE_APPROVAL_ID 
		{
			get 
			{ 
				return mFEE_APPROVAL_ID;
			}
			set 
			{ 
				mFEE_APPROVAL_ID = @value;
				EntityState.FieldChange("FEE_APPROVAL_ID");
			}

		}

		#endregion

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PLAN() 
		{}

		/// <summary>
		/// Static constructor.
		/// </summary>
		static PLAN()
		{
			// All nine FieldInfo objects name the CONTRACT_PLAN table. Each column string must
			// stay equal to the one its setter passes to FieldChange.
			glide_no = new FieldInfo("CONTRACT_PLAN", "GLIDE_NO");
			delete_flag = new FieldInfo("CONTRACT_PLAN", "DELETE_FLAG");
			contract_id = new FieldInfo("CONTRACT_PLAN", "CONTRACT_ID");
			pro_plan_id = new FieldInfo("CONTRACT_PLAN", "PRO_PLAN_ID");
			curr_plan_sum = new FieldInfo("CONTRACT_PLAN", "CURR_PLAN_SUM");
			source_flag = new FieldInfo("CONTRACT_PLAN", "SOURCE_FLAG");
			oper_id = new FieldInfo("CONTRACT_PLAN", "OPER_ID");
			oper_time = new FieldInfo("CONTRACT_PLAN", "OPER_TIME");
			fee_approval_id = new FieldInfo("CONTRACT_PLAN", "FEE_APPROVAL_ID");
		}
	}
}
