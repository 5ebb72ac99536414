/*
 * Maps one row of the CONTRACT_FEE_CONFIRM_DETAIL table onto a Smark.Data DataObject, with the
 * same pattern as the other entities. Each virtual setter stores its value and then passes its
 * column name to EntityState.FieldChange. The static constructor registers a FieldInfo for each
 * column under that table name.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;

namespace CostSys.DataAccess.Entities.CONTRACT
{
	[Serializable]
	public partial class FEE_CONFIRM_DETAIL : DataObject, IFEE_CONFIRM_DETAIL
	{

		public virtual int GLIDE_NO
		{
			get { return mGLIDE_NO; }
			set { 
      mGLIDE_NO = value; 
      EntityState.FieldChange("GLIDE_NO");
			}
		}

		/// <summary>
		/// FEE_CONFIRM_ID and CONTRACT_ID are plain int columns. Setting them does not load or
		/// check the records they name.
		/// </summary>
		public virtual int FEE_CONFIRM_ID
		{
			get { return mFEE_CONFIRM_ID; }
			set { 
      mFEE_CONFIRM_ID = value; 
      EntityState.FieldChange("FEE_CONFIRM_ID");
			}
		}

		public virtual string DELETE_FLAG
		{
			get { return mDELETE_FLAG; }
			set { 
      mDELETE_FLAG = value; 
      EntityState.FieldChange("DELETE_FLAG");
			}
		}

		public virtual string BUILD_UNIT
		{
			get { return mBUILD_UNIT; }
			set { 
      mBUILD_UNIT = value; 
      EntityState.FieldChange("BUILD_UNIT");
			}
		}

		public virtual int CONTRACT_ID
		{
			get { return mCONTRACT_ID; }
			set { 
      mCONTRACT_ID = value; 
      EntityState.FieldChange("CONTRACT_ID");
			}
		}

		/// <summary>
		/// The fee is a double, so fractional amounts are held in binary and may not be exact in
		/// decimal.
		/// </summary>
		public virtual double CUT_FEE
		{
			get { return mCUT_FEE; }
			set { 
      mCUT_FEE = value; 
      EntityState.FieldChange("CUT_FEE");
			}
		}

		public virtual string REMARK
		{
			get { return mREMARK; }
			set { 
      mREMARK = value; 
      EntityState.FieldChange("REMARK");
			}
		}


    /// <summary>
    /// This runs once before first use of the type. The column strings here must match those passed
    /// to FieldChange in the setters above.
    /// </summary>
    static FEE_CONFIRM_DETAIL()
    {
      glide_no = new FieldInfo("CONTRACT_FEE_CONFIRM_DETAIL", "GLIDE_NO");
      fee_confirm_id = new FieldInfo("CONTRACT_FEE_CONFIRM_DETAIL", "FEE_CONFIRM_ID");
      delete_flag = new FieldInfo("CONTRACT_FEE_CONFIRM_DETAIL", "DELETE_FLAG");
      build_unit = new FieldInfo("CONTRACT_FEE_CONFIRM_DETAIL", "BUILD_UNIT");
      contract_id = new FieldInfo("CONTRACT_FEE_CONFIRM_DETAIL", "CONTRACT_ID");
      cut_fee = new FieldInfo("CONTRACT_FEE_CONFIRM_DETAIL", "CUT_FEE");
      remark = new FieldInfo("CONTRACT_FEE_CONFIRM_DETAIL", "REMARK");
    }

	}
}
