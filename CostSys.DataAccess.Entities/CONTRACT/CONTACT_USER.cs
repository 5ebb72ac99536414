/*
 * Maps a CONTRACT_CONTACT_USER row. Nine FieldInfo entries are set up once in the static
 * constructor, and nine properties store their value and then report the column name to
 * EntityState.FieldChange. USER_ID and USER_SUPPLY_ID are integers, while the phone and
 * USER_OPENID are strings with no format check.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{ 
	[Serializable]
	public partial class CONTACT_USER : DataObject, CostSys.DataAccess.Entities.CONTRACT.ICONTACT_USER
	{
		/// <summary>
		/// Runs before the type is first used, so the mappings exist before any instance is built.
		/// </summary>
		static CONTACT_USER()
		{
			user_id = new FieldInfo("CONTRACT_CONTACT_USER", "USER_ID");
			user_name = new FieldInfo("CONTRACT_CONTACT_USER", "USER_NAME");
			user_type = new FieldInfo("CONTRACT_CONTACT_USER", "USER_TYPE");
			user_supply_id = new FieldInfo("CONTRACT_CONTACT_USER", "USER_SUPPLY_ID");
			user_phone = new FieldInfo("CONTRACT_CONTACT_USER", "USER_PHONE");
			user_openid = new FieldInfo("CONTRACT_CONTACT_USER", "USER_OPENID");
			delete_flag = new FieldInfo("CONTRACT_CONTACT_USER", "DELETE_FLAG");
			oper_id = new FieldInfo("CONTRACT_CONTACT_USER", "OPER_ID");
			oper_time = new FieldInfo("CONTRACT_CONTACT_USER", "OPER_TIME");
		}

		public CONTACT_USER()
		{
		}

		public virtual int USER_ID
		{
			get
			{
				return this.mUSER_ID;
			}
			set
			{
				this.mUSER_ID = value;
				this.EntityState.FieldChange("USER_ID");
			}
		}

		public virtual string USER_NAME
		{
			get
			{
				return this.mUSER_NAME;
			}
			set
			{
				this.mUSER_NAME = value;
				this.EntityState.FieldChange("USER_NAME");
			}
		}

		public virtual string USER_TYPE
		{
			get
			{
				return this.mUSER_TYPE;
			}
			set
			{
				this.mUSER_TYPE = value;
				this.EntityState.FieldChange("USER_TYPE");
			}
		}

		/// <summary>
		/// USER_SUPPLY_ID is an int, so this property cannot hold null. An absent supplier must be
		/// stored as whatever number the caller chooses.
		/// </summary>
		public virtual int USER_SUPPLY_ID
		{
			get
			{
				return this.mUSER_SUPPLY_ID;
			}
			set
			{
				this.mUSER_SUPPLY_ID = value;
				this.EntityState.FieldChange("USER_SUPPLY_ID");
			}
		}

		/// <summary>
		/// USER_PHONE is free text. No digit, length or format rule is applied.
		/// </summary>
		public virtual string USER_PHONE
		{
			get
			{
				return this.mUSER_PHONE;
			}
			set
			{
				this.mUSER_PHONE = value;
				this.EntityState.FieldChange("USER_PHONE");
			}
		}

		public virtual string USER_OPENID
		{
			get
			{
				return this.mUSER_OPENID;
			}
			set
			{
				this.mUSER_OPENID = value;
				this.EntityState.FieldChange("USER_OPENID");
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

		/// <summary>
		/// OPER_TIME is a string and is not set automatically when OPER_ID changes.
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
				this.EntityState.FieldChange("OPER_TIME");
			}
		}	 
	}
}
