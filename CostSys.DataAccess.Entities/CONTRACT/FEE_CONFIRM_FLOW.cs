/*
 * Maps one row of the CONTRACT_FEE_CONFIRM_FLOW table onto a Smark.Data DataObject. Each virtual
 * property setter writes its backing field and then calls EntityState.FieldChange with that
 * column's name, so the object records which columns were assigned. The static constructor creates
 * a FieldInfo for each column, pairing the fixed table name with the same column strings that the
 * setters use.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;

namespace CostSys.DataAccess.Entities.CONTRACT
{
	[Serializable]
	public partial class FEE_CONFIRM_FLOW : DataObject, IFEE_CONFIRM_FLOW
	{

		/// <summary>
		/// The setter records a change on every assignment, even when the new value equals the old
		/// one, because it never compares them.
		/// </summary>
		public virtual int FEE_CONFIRM_ID
		{
			get { return mFEE_CONFIRM_ID; }
			set { 
      mFEE_CONFIRM_ID = value; 
      EntityState.FieldChange("FEE_CONFIRM_ID");
			}
		}

		public virtual string FEE_DISPLAY_ID
		{
			get { return mFEE_DISPLAY_ID; }
			set { 
      mFEE_DISPLAY_ID = value; 
      EntityState.FieldChange("FEE_DISPLAY_ID");
			}
		}

		public virtual int CONTRACT_CONFIRM_ID
		{
			get { return mCONTRACT_CONFIRM_ID; }
			set { 
      mCONTRACT_CONFIRM_ID = value; 
      EntityState.FieldChange("CONTRACT_CONFIRM_ID");
			}
		}

		/// <summary>
		/// DECLEAR_FEE and CONFIRM_FEE are independent doubles. Setting one never derives or checks
		/// the other, and both may hold binary rounding of decimal amounts.
		/// </summary>
		public virtual double DECLEAR_FEE
		{
			get { return mDECLEAR_FEE; }
			set { 
      mDECLEAR_FEE = value; 
      EntityState.FieldChange("DECLEAR_FEE");
			}
		}

		public virtual double CONFIRM_FEE
		{
			get { return mCONFIRM_FEE; }
			set { 
      mCONFIRM_FEE = value; 
      EntityState.FieldChange("CONFIRM_FEE");
			}
		}

		public virtual string K2_FLAG
		{
			get { return mK2_FLAG; }
			set { 
      mK2_FLAG = value; 
      EntityState.FieldChange("K2_FLAG");
			}
		}

		public virtual string K2_TIME
		{
			get { return mK2_TIME; }
			set { 
      mK2_TIME = value; 
      EntityState.FieldChange("K2_TIME");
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

		public virtual int OPER_ID
		{
			get { return mOPER_ID; }
			set { 
      mOPER_ID = value; 
      EntityState.FieldChange("OPER_ID");
			}
		}

		/// <summary>
		/// The time is stored as free text with no parsing, so any format, including null, is
		/// accepted.
		/// </summary>
		public virtual string OPER_TIME
		{
			get { return mOPER_TIME; }
			set { 
      mOPER_TIME = value; 
      EntityState.FieldChange("OPER_TIME");
			}
		}

		public virtual int OBJ_ID
		{
			get { return mOBJ_ID; }
			set { 
      mOBJ_ID = value; 
      EntityState.FieldChange("OBJ_ID");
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

		public virtual string CHANGE_RESULT
		{
			get { return mCHANGE_RESULT; }
			set { 
      mCHANGE_RESULT = value; 
      EntityState.FieldChange("CHANGE_RESULT");
			}
		}

		/// <summary>
		/// CONTACT_ID is a plain int here. Assigning it does not look up or verify the matching
		/// contact-flow row.
		/// </summary>
		public virtual int CONTACT_ID
		{
			get { return mCONTACT_ID; }
			set { 
      mCONTACT_ID = value; 
      EntityState.FieldChange("CONTACT_ID");
			}
		}

		public virtual string GH_FLAG
		{
			get { return mGH_FLAG; }
			set { 
      mGH_FLAG = value; 
      EntityState.FieldChange("GH_FLAG");
			}
		}

		public virtual string PROCESSID
		{
			get { return mPROCESSID; }
			set { 
      mPROCESSID = value; 
      EntityState.FieldChange("PROCESSID");
			}
		}


    /// <summary>
    /// This runs once before the type is first used. Every FieldInfo gets the same table name, so
    /// renaming the table means changing every line below.
    /// </summary>
    static FEE_CONFIRM_FLOW()
    {
      fee_confirm_id = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "FEE_CONFIRM_ID");
      fee_display_id = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "FEE_DISPLAY_ID");
      contract_confirm_id = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "CONTRACT_CONFIRM_ID");
      declear_fee = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "DECLEAR_FEE");
      confirm_fee = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "CONFIRM_FEE");
      k2_flag = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "K2_FLAG");
      k2_time = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "K2_TIME");
      delete_flag = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "DELETE_FLAG");
      oper_id = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "OPER_ID");
      oper_time = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "OPER_TIME");
      obj_id = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "OBJ_ID");
      remark = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "REMARK");
      change_result = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "CHANGE_RESULT");
      contact_id = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "CONTACT_ID");
      gh_flag = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "GH_FLAG");
      // The last column registered. Its string must stay identical to the one in the PROCESSID
      // setter.
      processid = new FieldInfo("CONTRACT_FEE_CONFIRM_FLOW", "PROCESSID");
    }

	}
}
