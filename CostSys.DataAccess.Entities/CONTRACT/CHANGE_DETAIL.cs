/*
 * Maps a CONTRACT_CHANGE_DETAIL row the same way as CHANGE. Nine FieldInfo entries are built once
 * in the static constructor, and each of the nine setters stores its value and then passes the
 * matching column name to EntityState.FieldChange. A row carries both CONTRACT_CHANGE_ID, a column
 * name CHANGE also maps, and CONTRACT_ID, but nothing here loads or checks any related row.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{ 
	[Serializable]
	public partial class CHANGE_DETAIL : DataObject, CostSys.DataAccess.Entities.CONTRACT.ICHANGE_DETAIL
	{
		/// <summary>
		/// Every entry uses the table name CONTRACT_CHANGE_DETAIL, which stays distinct from
		/// CONTRACT_CHANGE even where a column name such as CONTRACT_CHANGE_ID is shared.
		/// </summary>
		static CHANGE_DETAIL()
		{
			glide_no = new FieldInfo("CONTRACT_CHANGE_DETAIL", "GLIDE_NO");
			contract_change_id = new FieldInfo("CONTRACT_CHANGE_DETAIL", "CONTRACT_CHANGE_ID");
			contract_id = new FieldInfo("CONTRACT_CHANGE_DETAIL", "CONTRACT_ID");
			delete_flag = new FieldInfo("CONTRACT_CHANGE_DETAIL", "DELETE_FLAG");
			// BULID_UNIT is spelled as the column is, in both the mapping and the setter. The two
			// strings have to change together.
			bulid_unit = new FieldInfo("CONTRACT_CHANGE_DETAIL", "BULID_UNIT");
			share_fee = new FieldInfo("CONTRACT_CHANGE_DETAIL", "SHARE_FEE");
			contract_description = new FieldInfo("CONTRACT_CHANGE_DETAIL", "CONTRACT_DESCRIPTION");
			unit_type = new FieldInfo("CONTRACT_CHANGE_DETAIL", "UNIT_TYPE");
			generate_flag = new FieldInfo("CONTRACT_CHANGE_DETAIL", "GENERATE_FLAG");
		}

		public CHANGE_DETAIL()
		{
		}

		public virtual int GLIDE_NO
		{
			get
			{
				return this.mGLIDE_NO;
			}
			set
			{
				this.mGLIDE_NO = value;
				this.EntityState.FieldChange("GLIDE_NO");
			}
		}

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

		public virtual int CONTRACT_ID
		{
			get
			{
				return this.mCONTRACT_ID;
			}
			set
			{
				this.mCONTRACT_ID = value;
				this.EntityState.FieldChange("CONTRACT_ID");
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

		public virtual string BULID_UNIT
		{
			get
			{
				return this.mBULID_UNIT;
			}
			set
			{
				this.mBULID_UNIT = value;
				this.EntityState.FieldChange("BULID_UNIT");
			}
		}

		/// <summary>
		/// SHARE_FEE is a double with no range check, so zero or negative amounts are stored as
		/// given.
		/// </summary>
		public virtual double SHARE_FEE
		{
			get
			{
				return this.mSHARE_FEE;
			}
			set
			{
				this.mSHARE_FEE = value;
				this.EntityState.FieldChange("SHARE_FEE");
			}
		}

		public virtual string CONTRACT_DESCRIPTION
		{
			get
			{
				return this.mCONTRACT_DESCRIPTION;
			}
			set
			{
				this.mCONTRACT_DESCRIPTION = value;
				this.EntityState.FieldChange("CONTRACT_DESCRIPTION");
			}
		}

		public virtual string UNIT_TYPE
		{
			get
			{
				return this.mUNIT_TYPE;
			}
			set
			{
				this.mUNIT_TYPE = value;
				this.EntityState.FieldChange("UNIT_TYPE");
			}
		}

		/// <summary>
		/// This is the last of the nine properties. As with the others, assigning an unchanged
		/// value still reports GENERATE_FLAG.
		/// </summary>
		public virtual string GENERATE_FLAG
		{
			get
			{
				return this.mGENERATE_FLAG;
			}
			set
			{
				this.mGENERATE_FLAG = value;
				this.EntityState.FieldChange("GENERATE_FLAG");
			}
		}	 
	}
}
