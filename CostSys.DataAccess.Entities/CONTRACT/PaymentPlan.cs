/*
 * Maps rows of the CONTRACT_PAY_PLAN table to PAY_PLAN objects. It has seven properties over
 * backing fields, and each setter stores the value and then flags the column with EntityState. A
 * static constructor creates one FieldInfo per column the first time the type is used. A row
 * carries a CONTRACT_ID integer, a text PAY_DATE, and both PAY_PERCENT and PAY_SUM as doubles.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
	/// <summary>
	/// PAY_PLAN DataObject.
	/// </summary>
	[Serializable()]
	public partial class PAY_PLAN : DataObject, IPAY_PLAN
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
		/// REMARK.
		/// </summary>
		public virtual string REMARK 
		{
			get 
			{ 
				return mREMARK;
			}
			set 
			{ 
				mREMARK = @value;
				EntityState.FieldChange("REMARK");
			}

		}

		/// <summary>
		/// PAY_DATE.
		/// </summary>
		public virtual string PAY_DATE 
		{
			get 
			{ 
				return mPAY_DATE;
			}
			set 
			{ 
				// PAY_DATE is text, so no date format is enforced and any ordering on it is
				// textual.
				mPAY_DATE = @value;
				EntityState.FieldChange("PAY_DATE");
			}

		}

		/// <summary>
		/// PAY_PERCENT.
		/// </summary>
		public virtual double PAY_PERCENT 
		{
			get 
			{ 
				return mPAY_PERCENT;
			}
			set 
			{ 
				// PAY_PERCENT and PAY_SUM are set independently, and assigning one does not
				// recompute the other. Setting PAY_PERCENT flags only PAY_PERCENT and leaves
				// PAY_SUM as it was.
				mPAY_PERCENT = @value;
				EntityState.FieldChange("PAY_PERCENT");
			}

		}

		/// <summary>
		/// PAY_SUM.
		/// </summary>
		public virtual double PAY_SUM 
		{
			get 
			{ 
				return mPAY_SUM;
			}
			set 
			{ 
				mPAY_SUM = @value;
				EntityState.FieldChange("PAY_SUM");
			}

		}

		#endregion

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PAY_PLAN() 
		{}

		/// <summary>
		/// Static constructor.
		/// </summary>
		static PAY_PLAN()
		{
			// All seven FieldInfo objects name CONTRACT_PAY_PLAN. Their column strings must match
			// the names the setters pass to FieldChange.
			glide_no = new FieldInfo("CONTRACT_PAY_PLAN", "GLIDE_NO");
			delete_flag = new FieldInfo("CONTRACT_PAY_PLAN", "DELETE_FLAG");
			contract_id = new FieldInfo("CONTRACT_PAY_PLAN", "CONTRACT_ID");
			remark = new FieldInfo("CONTRACT_PAY_PLAN", "REMARK");
			pay_date = new FieldInfo("CONTRACT_PAY_PLAN", "PAY_DATE");
			pay_percent = new FieldInfo("CONTRACT_PAY_PLAN", "PAY_PERCENT");
			pay_sum = new FieldInfo("CONTRACT_PAY_PLAN", "PAY_SUM");
		}
	}
}
