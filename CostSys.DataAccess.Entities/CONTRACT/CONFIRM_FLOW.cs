/*
 * Maps a CONTRACT_CONFIRM_FLOW row. Thirteen columns are registered as FieldInfo in the static
 * constructor, and each of the thirteen properties stores its value and then reports its column
 * name through EntityState.FieldChange. The row carries integer ids under column names that other
 * classes also use, such as CONTRACT_CHANGE_ID as in CHANGE, plus CONTRACT_CONTACT_ID. Dates and
 * times stay strings. Nothing in the class checks that a referenced row exists.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{ 
	[Serializable]
	public partial class CONFIRM_FLOW : DataObject, CostSys.DataAccess.Entities.CONTRACT.ICONFIRM_FLOW
	{
		/// <summary>
		/// Runs once per type, before first use. The order of the lines has no effect, since each
		/// assignment stands alone.
		/// </summary>
		static CONFIRM_FLOW()
		{
			contract_confirm_id = new FieldInfo("CONTRACT_CONFIRM_FLOW", "CONTRACT_CONFIRM_ID");
			contract_change_id = new FieldInfo("CONTRACT_CONFIRM_FLOW", "CONTRACT_CHANGE_ID");
			k2_flag = new FieldInfo("CONTRACT_CONFIRM_FLOW", "K2_FLAG");
			k2_time = new FieldInfo("CONTRACT_CONFIRM_FLOW", "K2_TIME");
			k2_sum = new FieldInfo("CONTRACT_CONFIRM_FLOW", "K2_SUM");
			delete_flag = new FieldInfo("CONTRACT_CONFIRM_FLOW", "DELETE_FLAG");
			oper_id = new FieldInfo("CONTRACT_CONFIRM_FLOW", "OPER_ID");
			oper_time = new FieldInfo("CONTRACT_CONFIRM_FLOW", "OPER_TIME");
			// The display id is a string held apart from the integer CONTRACT_CONFIRM_ID. Nothing
			// here keeps the two in step.
			contract_confirm_display_id = new FieldInfo("CONTRACT_CONFIRM_FLOW", "CONTRACT_CONFIRM_DISPLAY_ID");
			contract_contact_id = new FieldInfo("CONTRACT_CONFIRM_FLOW", "CONTRACT_CONTACT_ID");
			finish_date = new FieldInfo("CONTRACT_CONFIRM_FLOW", "FINISH_DATE");
			obj_id = new FieldInfo("CONTRACT_CONFIRM_FLOW", "OBJ_ID");
			processid = new FieldInfo("CONTRACT_CONFIRM_FLOW", "PROCESSID");
		}

		public CONFIRM_FLOW()
		{
		}

		public virtual int CONTRACT_CONFIRM_ID
		{
			get
			{
				return this.mCONTRACT_CONFIRM_ID;
			}
			set
			{
				this.mCONTRACT_CONFIRM_ID = value;
				this.EntityState.FieldChange("CONTRACT_CONFIRM_ID");
			}
		}

		/// <summary>
		/// Uses the same column name that CHANGE maps. Setting it changes only this row's value and
		/// reports CONTRACT_CHANGE_ID, with no lookup of the change itself.
		/// </summary>
		public virtual int CONTRACT_CHANGE_ID
		{
			get
			{
				return this.mCONTRACT_CHANGE_ID;
			}
			set
			{
				this.mCONTRACT_CHANGE_ID = value;
				this.EntityState.FieldChange("CONTRACT_CHANGE_ID");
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

		/// <summary>
		/// K2_SUM is a double stored as given. It is not compared with or copied from any amount on
		/// CHANGE.
		/// </summary>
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

		public virtual string CONTRACT_CONFIRM_DISPLAY_ID
		{
			get
			{
				return this.mCONTRACT_CONFIRM_DISPLAY_ID;
			}
			set
			{
				this.mCONTRACT_CONFIRM_DISPLAY_ID = value;
				this.EntityState.FieldChange("CONTRACT_CONFIRM_DISPLAY_ID");
			}
		}

		/// <summary>
		/// CONTRACT_CONTACT_ID is an int, so a value must always be present. The setter does not
		/// check whether it refers to an existing contact.
		/// </summary>
		public virtual int CONTRACT_CONTACT_ID
		{
			get
			{
				return this.mCONTRACT_CONTACT_ID;
			}
			set
			{
				this.mCONTRACT_CONTACT_ID = value;
				this.EntityState.FieldChange("CONTRACT_CONTACT_ID");
			}
		}

		/// <summary>
		/// FINISH_DATE is a string, so an empty string, null or any date format is accepted
		/// unchanged.
		/// </summary>
		public virtual string FINISH_DATE
		{
			get
			{
				return this.mFINISH_DATE;
			}
			set
			{
				this.mFINISH_DATE = value;
				this.EntityState.FieldChange("FINISH_DATE");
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

		/// <summary>
		/// PROCESSID is text here, as in CHANGE. The getter returns it exactly as stored.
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
