/*
 * Maps one row of the CONTRACT_CONTACT_FLOW table onto a Smark.Data DataObject. Each property is a
 * public virtual accessor over a backing field, and its setter reports the column name to
 * EntityState so the object knows which columns were assigned. The static constructor builds one
 * FieldInfo per column from the table name and column name. The property names, the strings passed
 * to FieldChange and the column names in the static constructor are all the same text, so they
 * must be kept in step by hand.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;

namespace CostSys.DataAccess.Entities.CONTRACT
{
	[Serializable]
	public partial class CONTACT_FLOW : DataObject, ICONTACT_FLOW
	{

		/// <summary>
		/// The setter stores the value first and then calls EntityState.FieldChange with the
		/// literal column name. There is no equality check, so assigning the value it already holds
		/// still records a change. A subclass override that skips the base setter also skips that
		/// notification.
		/// </summary>
		public virtual int CONTACT_ID
		{
			get { return mCONTACT_ID; }
			set { 
      mCONTACT_ID = value; 
      EntityState.FieldChange("CONTACT_ID");
			}
		}

		/// <summary>
		/// The setter accepts any string here, including null; it does not check the flag's value.
		/// </summary>
		public virtual string DELETE_FLAG
		{
			get { return mDELETE_FLAG; }
			set { 
      mDELETE_FLAG = value; 
      EntityState.FieldChange("DELETE_FLAG");
			}
		}

		public virtual string CONTACT_DISPLAY_ID
		{
			get { return mCONTACT_DISPLAY_ID; }
			set { 
      mCONTACT_DISPLAY_ID = value; 
      EntityState.FieldChange("CONTACT_DISPLAY_ID");
			}
		}

		public virtual int CONTRACT_CHANGE_ID
		{
			get { return mCONTRACT_CHANGE_ID; }
			set { 
      mCONTRACT_CHANGE_ID = value; 
      EntityState.FieldChange("CONTRACT_CHANGE_ID");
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

		public virtual int CONTRACT_ID
		{
			get { return mCONTRACT_ID; }
			set { 
      mCONTRACT_ID = value; 
      EntityState.FieldChange("CONTRACT_ID");
			}
		}

		public virtual string CC_UNIT
		{
			get { return mCC_UNIT; }
			set { 
      mCC_UNIT = value; 
      EntityState.FieldChange("CC_UNIT");
			}
		}

		public virtual string PROFESSIONAL
		{
			get { return mPROFESSIONAL; }
			set { 
      mPROFESSIONAL = value; 
      EntityState.FieldChange("PROFESSIONAL");
			}
		}

		/// <summary>
		/// The sum is a double, so decimal amounts such as 0.1 are held as the nearest binary value
		/// rather than exactly.
		/// </summary>
		public virtual double ACCEPT_SUM
		{
			get { return mACCEPT_SUM; }
			set { 
      mACCEPT_SUM = value; 
      EntityState.FieldChange("ACCEPT_SUM");
			}
		}

		public virtual string CHANGE_UNIT
		{
			get { return mCHANGE_UNIT; }
			set { 
      mCHANGE_UNIT = value; 
      EntityState.FieldChange("CHANGE_UNIT");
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
		/// The time is kept as a plain string. The setter does no parsing or format check, so the
		/// text is stored exactly as given.
		/// </summary>
		public virtual string OPER_TIME
		{
			get { return mOPER_TIME; }
			set { 
      mOPER_TIME = value; 
      EntityState.FieldChange("OPER_TIME");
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

		public virtual string GH_FLAG
		{
			get { return mGH_FLAG; }
			set { 
      mGH_FLAG = value; 
      EntityState.FieldChange("GH_FLAG");
			}
		}

		public virtual string LX_TYPE
		{
			get { return mLX_TYPE; }
			set { 
      mLX_TYPE = value; 
      EntityState.FieldChange("LX_TYPE");
			}
		}

		public virtual string SX_TYPE
		{
			get { return mSX_TYPE; }
			set { 
      mSX_TYPE = value; 
      EntityState.FieldChange("SX_TYPE");
			}
		}

		public virtual string ISREAD
		{
			get { return mISREAD; }
			set { 
      mISREAD = value; 
      EntityState.FieldChange("ISREAD");
			}
		}

		public virtual string READ_TIME
		{
			get { return mREAD_TIME; }
			set { 
      mREAD_TIME = value; 
      EntityState.FieldChange("READ_TIME");
			}
		}

		public virtual string IMG_SRC
		{
			get { return mIMG_SRC; }
			set { 
      mIMG_SRC = value; 
      EntityState.FieldChange("IMG_SRC");
			}
		}

		/// <summary>
		/// Only the array reference is stored. Changing bytes inside the array after assignment
		/// does not go through this setter, so FieldChange is not called for those edits; assign
		/// the property again to record them.
		/// </summary>
		public virtual byte[] FILE_PATH
		{
			get { return mFILE_PATH; }
			set { 
      mFILE_PATH = value; 
      EntityState.FieldChange("FILE_PATH");
			}
		}

		/// <summary>
		/// The same reference rule as FILE_PATH applies: only assigning this property records a
		/// change, not changes made inside the array.
		/// </summary>
		public virtual byte[] IMG_SRC_B
		{
			get { return mIMG_SRC_B; }
			set { 
      mIMG_SRC_B = value; 
      EntityState.FieldChange("IMG_SRC_B");
			}
		}

		/// <summary>
		/// CHANGE_CONTRACT_ID, CONTRACT_CHANGE_ID and CONTRACT_ID are separate columns with
		/// separate setters; setting one never updates the others.
		/// </summary>
		public virtual int CHANGE_CONTRACT_ID
		{
			get { return mCHANGE_CONTRACT_ID; }
			set { 
      mCHANGE_CONTRACT_ID = value; 
      EntityState.FieldChange("CHANGE_CONTRACT_ID");
			}
		}

		/// <summary>
		/// The date is a string like the other time columns, so comparing or sorting it follows
		/// string order rather than date order.
		/// </summary>
		public virtual string FINISH_DATE
		{
			get { return mFINISH_DATE; }
			set { 
      mFINISH_DATE = value; 
      EntityState.FieldChange("FINISH_DATE");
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

		public virtual string CHANGE_RANGE
		{
			get { return mCHANGE_RANGE; }
			set { 
      mCHANGE_RANGE = value; 
      EntityState.FieldChange("CHANGE_RANGE");
			}
		}

		public virtual int CHANGE_GLIDENO
		{
			get { return mCHANGE_GLIDENO; }
			set { 
      mCHANGE_GLIDENO = value; 
      EntityState.FieldChange("CHANGE_GLIDENO");
			}
		}


    /// <summary>
    /// The language runs this constructor once, before the first instance is created or any static
    /// member is used. Every FieldInfo here gets the same table name, so a table rename has to
    /// change every line below.
    /// </summary>
    static CONTACT_FLOW()
    {
      contact_id = new FieldInfo("CONTRACT_CONTACT_FLOW", "CONTACT_ID");
      delete_flag = new FieldInfo("CONTRACT_CONTACT_FLOW", "DELETE_FLAG");
      contact_display_id = new FieldInfo("CONTRACT_CONTACT_FLOW", "CONTACT_DISPLAY_ID");
      contract_change_id = new FieldInfo("CONTRACT_CONTACT_FLOW", "CONTRACT_CHANGE_ID");
      obj_id = new FieldInfo("CONTRACT_CONTACT_FLOW", "OBJ_ID");
      remark = new FieldInfo("CONTRACT_CONTACT_FLOW", "REMARK");
      contract_id = new FieldInfo("CONTRACT_CONTACT_FLOW", "CONTRACT_ID");
      cc_unit = new FieldInfo("CONTRACT_CONTACT_FLOW", "CC_UNIT");
      professional = new FieldInfo("CONTRACT_CONTACT_FLOW", "PROFESSIONAL");
      accept_sum = new FieldInfo("CONTRACT_CONTACT_FLOW", "ACCEPT_SUM");
      change_unit = new FieldInfo("CONTRACT_CONTACT_FLOW", "CHANGE_UNIT");
      oper_id = new FieldInfo("CONTRACT_CONTACT_FLOW", "OPER_ID");
      oper_time = new FieldInfo("CONTRACT_CONTACT_FLOW", "OPER_TIME");
      k2_flag = new FieldInfo("CONTRACT_CONTACT_FLOW", "K2_FLAG");
      k2_time = new FieldInfo("CONTRACT_CONTACT_FLOW", "K2_TIME");
      gh_flag = new FieldInfo("CONTRACT_CONTACT_FLOW", "GH_FLAG");
      lx_type = new FieldInfo("CONTRACT_CONTACT_FLOW", "LX_TYPE");
      sx_type = new FieldInfo("CONTRACT_CONTACT_FLOW", "SX_TYPE");
      isread = new FieldInfo("CONTRACT_CONTACT_FLOW", "ISREAD");
      read_time = new FieldInfo("CONTRACT_CONTACT_FLOW", "READ_TIME");
      img_src = new FieldInfo("CONTRACT_CONTACT_FLOW", "IMG_SRC");
      file_path = new FieldInfo("CONTRACT_CONTACT_FLOW", "FILE_PATH");
      img_src_b = new FieldInfo("CONTRACT_CONTACT_FLOW", "IMG_SRC_B");
      change_contract_id = new FieldInfo("CONTRACT_CONTACT_FLOW", "CHANGE_CONTRACT_ID");
      finish_date = new FieldInfo("CONTRACT_CONTACT_FLOW", "FINISH_DATE");
      processid = new FieldInfo("CONTRACT_CONTACT_FLOW", "PROCESSID");
      change_range = new FieldInfo("CONTRACT_CONTACT_FLOW", "CHANGE_RANGE");
      // This column name must match the string that the CHANGE_GLIDENO setter passes to
      // FieldChange. If either side is renamed alone, the two go out of step.
      change_glideno = new FieldInfo("CONTRACT_CONTACT_FLOW", "CHANGE_GLIDENO");
    }

	}
}
