/*
 * Maps rows of table BAS_NO_CONTRACT_TYPE onto a DataObject entity whose keys and flags are all
 * strings. Each setter writes its value and then passes the column name to
 * EntityState.FieldChange.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class NO_CONTRACT_TYPE : DataObject,INO_CONTRACT_TYPE
	{
		public static new FieldInfo type_no = new FieldInfo("BAS_NO_CONTRACT_TYPE", "TYPE_NO");
		public static new FieldInfo type_name = new FieldInfo("BAS_NO_CONTRACT_TYPE", "TYPE_NAME");
		public static new FieldInfo usable_flag = new FieldInfo("BAS_NO_CONTRACT_TYPE", "USABLE_FLAG");
		public static new FieldInfo type_desc = new FieldInfo("BAS_NO_CONTRACT_TYPE", "TYPE_DESC");
		public static new FieldInfo managementsystemid = new FieldInfo("BAS_CONTROL_TYPE", "MANAGEMENTSYSTEMID");

		
		/// <summary>
		/// TYPE_NO is text, so "01" and "1" are different values when matched.
		/// </summary>
		public virtual string TYPE_NO
		{
			get
			{
				return this.mTYPE_NO;
			}
			set
			{
				this.mTYPE_NO = value;
				this.EntityState.FieldChange("TYPE_NO");
			}
		}
		public virtual string TYPE_NAME
		{
			get
			{
				return this.mTYPE_NAME;
			}
			set
			{
				this.mTYPE_NAME = value;
				this.EntityState.FieldChange("TYPE_NAME");
			}
		}
		public virtual string USABLE_FLAG
		{
			get
			{
				return this.mUSABLE_FLAG;
			}
			set
			{
				this.mUSABLE_FLAG = value;
				// USABLE_FLAG accepts any string, including null, because nothing is checked
				// before the change is reported.
				this.EntityState.FieldChange("USABLE_FLAG");
			}
		}
		public virtual string TYPE_DESC
		{
			get
			{
				return this.mTYPE_DESC;
			}
			set
			{
				this.mTYPE_DESC = value;
				// TYPE_DESC is stored as given, with no length limit enforced in this class.
				this.EntityState.FieldChange("TYPE_DESC");
			}
		}
		public virtual string MANAGEMENTSYSTEMID
		{
			get
			{
				return this.mMANAGEMENTSYSTEMID;
			}
			set
			{
				this.mMANAGEMENTSYSTEMID = value;
				this.EntityState.FieldChange("MANAGEMENTSYSTEMID");
			}
		}
		
			
	}
}
