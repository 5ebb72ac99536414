/*
 * Maps one row of the CONTRACT_CHANGE table onto an object derived from the Smark.Data DataObject
 * type, and exposes it through ICHANGE. The static constructor builds one FieldInfo for each
 * column, pairing the table name with a column name. Each property setter stores its value and
 * then passes that same column name to EntityState.FieldChange. Each column name therefore appears
 * twice, once in the FieldInfo list and once in the setter, and the two spellings must stay
 * identical for a property and its mapping to name the same column. Getters return the stored
 * value with no conversion or checks.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{ 
	[Serializable]
	public partial class CHANGE : DataObject, CostSys.DataAccess.Entities.CONTRACT.ICHANGE
	{
		/// <summary>
		/// Runs once, before the type is first used, so every FieldInfo exists before any setter or
		/// query touches it. Every entry names the same table, so renaming the table means editing
		/// each line here.
		/// </summary>
		static CHANGE()
		{
			// The first argument is the table and the second is the column. The setter for the
			// matching property repeats this exact spelling, including upper case.
			contract_change_id = new FieldInfo("CONTRACT_CHANGE", "CONTRACT_CHANGE_ID");
			delete_flag = new FieldInfo("CONTRACT_CHANGE", "DELETE_FLAG");
			contract_change_display_id = new FieldInfo("CONTRACT_CHANGE", "CONTRACT_CHANGE_DISPLAY_ID");
			contract_change_name = new FieldInfo("CONTRACT_CHANGE", "CONTRACT_CHANGE_NAME");
			contract_change_type = new FieldInfo("CONTRACT_CHANGE", "CONTRACT_CHANGE_TYPE");
			contract_change_reason = new FieldInfo("CONTRACT_CHANGE", "CONTRACT_CHANGE_REASON");
			obj_id = new FieldInfo("CONTRACT_CHANGE", "OBJ_ID");
			stage = new FieldInfo("CONTRACT_CHANGE", "STAGE");
			// Column names are kept exactly as the table spells them. CHANGE_DECLEAR_SUM here and
			// the string in its setter have to be changed together or not at all.
			change_declear_sum = new FieldInfo("CONTRACT_CHANGE", "CHANGE_DECLEAR_SUM");
			k2_flag = new FieldInfo("CONTRACT_CHANGE", "K2_FLAG");
			k2_time = new FieldInfo("CONTRACT_CHANGE", "K2_TIME");
			k2_sum = new FieldInfo("CONTRACT_CHANGE", "K2_SUM");
			confirm_flag = new FieldInfo("CONTRACT_CHANGE", "CONFIRM_FLAG");
			confirm_time = new FieldInfo("CONTRACT_CHANGE", "CONFIRM_TIME");
			confirm_sum_flag = new FieldInfo("CONTRACT_CHANGE", "CONFIRM_SUM_FLAG");
			confirm_sum_time = new FieldInfo("CONTRACT_CHANGE", "CONFIRM_SUM_TIME");
			confirm_sum = new FieldInfo("CONTRACT_CHANGE", "CONFIRM_SUM");
			remark = new FieldInfo("CONTRACT_CHANGE", "REMARK");
			oper_id = new FieldInfo("CONTRACT_CHANGE", "OPER_ID");
			oper_time = new FieldInfo("CONTRACT_CHANGE", "OPER_TIME");
			professional = new FieldInfo("CONTRACT_CHANGE", "PROFESSIONAL");
			reasontype = new FieldInfo("CONTRACT_CHANGE", "REASONTYPE");
			change_unit = new FieldInfo("CONTRACT_CHANGE", "CHANGE_UNIT");
			change_range = new FieldInfo("CONTRACT_CHANGE", "CHANGE_RANGE");
			cost_vest = new FieldInfo("CONTRACT_CHANGE", "COST_VEST");
			fee_return = new FieldInfo("CONTRACT_CHANGE", "FEE_RETURN");
			fee_add = new FieldInfo("CONTRACT_CHANGE", "FEE_ADD");
			process_impact = new FieldInfo("CONTRACT_CHANGE", "PROCESS_IMPACT");
			gh_flag = new FieldInfo("CONTRACT_CHANGE", "GH_FLAG");
			// XMSP, SYQK and SYJE are mapped like any other column. Only their property types tell
			// them apart: SYJE is a double and the other two are strings.
			xmsp = new FieldInfo("CONTRACT_CHANGE", "XMSP");
			syqk = new FieldInfo("CONTRACT_CHANGE", "SYQK");
			syje = new FieldInfo("CONTRACT_CHANGE", "SYJE");
			// This is the last of 33 mappings. A new column needs a line here and a matching
			// property with its own FieldChange call.
			processid = new FieldInfo("CONTRACT_CHANGE", "PROCESSID");
		}

		/// <summary>
		/// Takes no arguments and sets nothing itself. The properties hold whatever their backing
		/// fields start with until a setter runs.
		/// </summary>
		public CHANGE()
		{
		}

		/// <summary>
		/// Integer identifier of the change row. Like every property here it is virtual, so a
		/// derived type can override the get or the set.
		/// </summary>
		public virtual int CONTRACT_CHANGE_ID
		{
			get
			{
				return this.mCONTRACT_CHANGE_ID;
			}
			// Assigns first and only then calls FieldChange, so the new value is already readable
			// when the change is reported. The setter does not compare against the old value, so
			// assigning the same number again still reports the column.
			set
			{
				this.mCONTRACT_CHANGE_ID = value;
				// The string is free text, so the compiler will not catch a typo. It has to equal
				// the column name given to FieldInfo in the static constructor.
				this.EntityState.FieldChange("CONTRACT_CHANGE_ID");
			}
		}

		/// <summary>
		/// DELETE_FLAG is a string, not a bool. Whatever value it is given is stored without
		/// validation.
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
				this.EntityState.FieldChange("DELETE_FLAG");
			}
		}

		/// <summary>
		/// The display id is a string kept apart from the integer CONTRACT_CHANGE_ID. Nothing here
		/// derives one from the other.
		/// </summary>
		public virtual string CONTRACT_CHANGE_DISPLAY_ID
		{
			get
			{
				return this.mCONTRACT_CHANGE_DISPLAY_ID;
			}
			set
			{
				this.mCONTRACT_CHANGE_DISPLAY_ID = value;
				this.EntityState.FieldChange("CONTRACT_CHANGE_DISPLAY_ID");
			}
		}

		public virtual string CONTRACT_CHANGE_NAME
		{
			get
			{
				return this.mCONTRACT_CHANGE_NAME;
			}
			set
			{
				this.mCONTRACT_CHANGE_NAME = value;
				this.EntityState.FieldChange("CONTRACT_CHANGE_NAME");
			}
		}

		public virtual string CONTRACT_CHANGE_TYPE
		{
			get
			{
				return this.mCONTRACT_CHANGE_TYPE;
			}
			set
			{
				this.mCONTRACT_CHANGE_TYPE = value;
				this.EntityState.FieldChange("CONTRACT_CHANGE_TYPE");
			}
		}

		public virtual string CONTRACT_CHANGE_REASON
		{
			get
			{
				return this.mCONTRACT_CHANGE_REASON;
			}
			set
			{
				this.mCONTRACT_CHANGE_REASON = value;
				this.EntityState.FieldChange("CONTRACT_CHANGE_REASON");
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
				this.EntityState.FieldChange("OBJ_ID");
			}
		}

		public virtual string STAGE
		{
			get
			{
				return this.mSTAGE;
			}
			set
			{
				this.mSTAGE = value;
				this.EntityState.FieldChange("STAGE");
			}
		}

		/// <summary>
		/// Amounts such as CHANGE_DECLEAR_SUM, K2_SUM, CONFIRM_SUM, FEE_RETURN, FEE_ADD and SYJE
		/// are doubles. Sums built from them carry binary rounding; for example, 0.1 + 0.2 gives
		/// 0.30000000000000004 rather than 0.3.
		/// </summary>
		public virtual double CHANGE_DECLEAR_SUM
		{
			get
			{
				return this.mCHANGE_DECLEAR_SUM;
			}
			set
			{
				this.mCHANGE_DECLEAR_SUM = value;
				this.EntityState.FieldChange("CHANGE_DECLEAR_SUM");
			}
		}

		public virtual string K2_FLAG
		{
			get
			{
				return this.mK2_FLAG;
			}
			set
			{
				this.mK2_FLAG = value;
				this.EntityState.FieldChange("K2_FLAG");
			}
		}

		/// <summary>
		/// Times such as K2_TIME, CONFIRM_TIME, CONFIRM_SUM_TIME and OPER_TIME are strings. Their
		/// format is whatever the caller writes, and nothing here parses or orders them.
		/// </summary>
		public virtual string K2_TIME
		{
			get
			{
				return this.mK2_TIME;
			}
			set
			{
				this.mK2_TIME = value;
				this.EntityState.FieldChange("K2_TIME");
			}
		}

		public virtual double K2_SUM
		{
			get
			{
				return this.mK2_SUM;
			}
			set
			{
				this.mK2_SUM = value;
				this.EntityState.FieldChange("K2_SUM");
			}
		}

		/// <summary>
		/// CONFIRM_FLAG, CONFIRM_TIME and CONFIRM_SUM are separate columns with separate setters.
		/// Setting one never updates the others, so keeping them consistent is left to the caller.
		/// </summary>
		public virtual string CONFIRM_FLAG
		{
			get
			{
				return this.mCONFIRM_FLAG;
			}
			set
			{
				this.mCONFIRM_FLAG = value;
				this.EntityState.FieldChange("CONFIRM_FLAG");
			}
		}

		public virtual string CONFIRM_TIME
		{
			get
			{
				return this.mCONFIRM_TIME;
			}
			set
			{
				this.mCONFIRM_TIME = value;
				this.EntityState.FieldChange("CONFIRM_TIME");
			}
		}

		public virtual string CONFIRM_SUM_FLAG
		{
			get
			{
				return this.mCONFIRM_SUM_FLAG;
			}
			set
			{
				this.mCONFIRM_SUM_FLAG = value;
				this.EntityState.FieldChange("CONFIRM_SUM_FLAG");
			}
		}

		public virtual string CONFIRM_SUM_TIME
		{
			get
			{
				return this.mCONFIRM_SUM_TIME;
			}
			set
			{
				this.mCONFIRM_SUM_TIME = value;
				this.EntityState.FieldChange("CONFIRM_SUM_TIME");
			}
		}

		public virtual double CONFIRM_SUM
		{
			get
			{
				return this.mCONFIRM_SUM;
			}
			set
			{
				this.mCONFIRM_SUM = value;
				this.EntityState.FieldChange("CONFIRM_SUM");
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
				this.EntityState.FieldChange("REMARK");
			}
		}

		/// <summary>
		/// OPER_ID is an int while OPER_TIME below is a string. They are set independently, and
		/// nothing here stamps the time when the operator id changes.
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
				this.EntityState.FieldChange("OPER_ID");
			}
		}

		public virtual string OPER_TIME
		{
			get
			{
				return this.mOPER_TIME;
			}
			set
			{
				this.mOPER_TIME = value;
				this.EntityState.FieldChange("OPER_TIME");
			}
		}

		public virtual string PROFESSIONAL
		{
			get
			{
				return this.mPROFESSIONAL;
			}
			set
			{
				this.mPROFESSIONAL = value;
				this.EntityState.FieldChange("PROFESSIONAL");
			}
		}

		public virtual string REASONTYPE
		{
			get
			{
				return this.mREASONTYPE;
			}
			set
			{
				this.mREASONTYPE = value;
				this.EntityState.FieldChange("REASONTYPE");
			}
		}

		public virtual string CHANGE_UNIT
		{
			get
			{
				return this.mCHANGE_UNIT;
			}
			set
			{
				this.mCHANGE_UNIT = value;
				this.EntityState.FieldChange("CHANGE_UNIT");
			}
		}

		public virtual string CHANGE_RANGE
		{
			get
			{
				return this.mCHANGE_RANGE;
			}
			set
			{
				this.mCHANGE_RANGE = value;
				this.EntityState.FieldChange("CHANGE_RANGE");
			}
		}

		public virtual string COST_VEST
		{
			get
			{
				return this.mCOST_VEST;
			}
			set
			{
				this.mCOST_VEST = value;
				this.EntityState.FieldChange("COST_VEST");
			}
		}

		public virtual double FEE_RETURN
		{
			get
			{
				return this.mFEE_RETURN;
			}
			set
			{
				this.mFEE_RETURN = value;
				this.EntityState.FieldChange("FEE_RETURN");
			}
		}

		public virtual double FEE_ADD
		{
			get
			{
				return this.mFEE_ADD;
			}
			set
			{
				this.mFEE_ADD = value;
				this.EntityState.FieldChange("FEE_ADD");
			}
		}

		public virtual string PROCESS_IMPACT
		{
			get
			{
				return this.mPROCESS_IMPACT;
			}
			set
			{
				this.mPROCESS_IMPACT = value;
				this.EntityState.FieldChange("PROCESS_IMPACT");
			}
		}

		public virtual string GH_FLAG
		{
			get
			{
				return this.mGH_FLAG;
			}
			set
			{
				this.mGH_FLAG = value;
				this.EntityState.FieldChange("GH_FLAG");
			}
		}

		public virtual string XMSP
		{
			get
			{
				return this.mXMSP;
			}
			set
			{
				this.mXMSP = value;
				this.EntityState.FieldChange("XMSP");
			}
		}

		public virtual string SYQK
		{
			get
			{
				return this.mSYQK;
			}
			set
			{
				this.mSYQK = value;
				this.EntityState.FieldChange("SYQK");
			}
		}

		public virtual double SYJE
		{
			get
			{
				return this.mSYJE;
			}
			set
			{
				this.mSYJE = value;
				this.EntityState.FieldChange("SYJE");
			}
		}

		/// <summary>
		/// PROCESSID is a string, unlike the integer ids above, so it can hold any text. Its
		/// FieldChange name completes the set of 33 columns mapped in the static constructor.
		/// </summary>
		public virtual string PROCESSID
		{
			get
			{
				return this.mPROCESSID;
			}
			set
			{
				this.mPROCESSID = value;
				this.EntityState.FieldChange("PROCESSID");
			}
		}	 
	}
}
