/*
 * Maps one row of table BAS_SUPPLY onto a mutable object with one integer key and seven string
 * columns. Each setter assigns its backing member and then calls EntityState.FieldChange with the
 * column name, so the recorded change always follows the stored value. The static constructor runs
 * once per type and builds a FieldInfo for every column, each pairing "BAS_SUPPLY" with the same
 * spelling used in the setters. When adding a column, add the property, its FieldChange string and
 * its FieldInfo line together.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using Smark.Data;
using Smark.Data.Mappings;
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier
// ReSharper disable ConvertPropertyToExpressionBody 

namespace CostSys.DataAccess.Entities.BAS
{
	[Serializable()]
	public partial class SUPPLY : global::Smark.Data.Mappings.DataObject, global::CostSys.DataAccess.Entities.BAS.ISUPPLY
	{
		public virtual int SUPPLY_ID
		{
			get { return this.mSUPPLY_ID; }
			set
			{
				this.mSUPPLY_ID = value;
				// Setting the same value twice still stores it and still reports the change; the
				// setter never compares old and new values.
				EntityState.FieldChange("SUPPLY_ID");
			}
		}
		public virtual string SUPPLY_SAP_ID
		{
			get { return this.mSUPPLY_SAP_ID; }
			set
			{
				this.mSUPPLY_SAP_ID = value;
				EntityState.FieldChange("SUPPLY_SAP_ID");
			}
		}
		public virtual string DELETE_FLAG
		{
			get { return this.mDELETE_FLAG; }
			set
			{
				this.mDELETE_FLAG = value;
				EntityState.FieldChange("DELETE_FLAG");
			}
		}
		public virtual string SUPPLY_NAME
		{
			get { return this.mSUPPLY_NAME; }
			set
			{
				this.mSUPPLY_NAME = value;
				EntityState.FieldChange("SUPPLY_NAME");
			}
		}
		public virtual string SUPPLY_PERSON
		{
			get { return this.mSUPPLY_PERSON; }
			set
			{
				this.mSUPPLY_PERSON = value;
				EntityState.FieldChange("SUPPLY_PERSON");
			}
		}
		/// <summary>
		/// Kept as a plain string with no format check here; whatever text is assigned is stored
		/// and reported unchanged.
		/// </summary>
		public virtual string SUPPLY_CARDNO
		{
			get { return this.mSUPPLY_CARDNO; }
			set
			{
				this.mSUPPLY_CARDNO = value;
				EntityState.FieldChange("SUPPLY_CARDNO");
			}
		}
		public virtual string SUPPLY_TYPE
		{
			get { return this.mSUPPLY_TYPE; }
			set
			{
				this.mSUPPLY_TYPE = value;
				EntityState.FieldChange("SUPPLY_TYPE");
			}
		}
		public virtual string BANK_ACCOUNT
		{
			get { return this.mBANK_ACCOUNT; }
			set
			{
				this.mBANK_ACCOUNT = value;
				EntityState.FieldChange("BANK_ACCOUNT");
			}
		}

        static SUPPLY()
        {
            // The first argument is the table name and the second is the column name; all eight
            // entries use "BAS_SUPPLY", and each column string equals its property's FieldChange
            // string.
            supply_id = new FieldInfo("BAS_SUPPLY", "SUPPLY_ID");
            supply_sap_id = new FieldInfo("BAS_SUPPLY", "SUPPLY_SAP_ID");
            delete_flag = new FieldInfo("BAS_SUPPLY", "DELETE_FLAG");
            supply_name = new FieldInfo("BAS_SUPPLY", "SUPPLY_NAME");
            supply_person = new FieldInfo("BAS_SUPPLY", "SUPPLY_PERSON");
            supply_cardno = new FieldInfo("BAS_SUPPLY", "SUPPLY_CARDNO");
            supply_type = new FieldInfo("BAS_SUPPLY", "SUPPLY_TYPE");
            bank_account = new FieldInfo("BAS_SUPPLY", "BANK_ACCOUNT");
        }
	}
}
