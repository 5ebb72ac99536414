/*
 * Maps an entity for table BAS_QK_SUB_TYPE on the DataObject base, with string number columns and
 * a string usability flag. Each setter stores its value and then passes the column name to
 * EntityState.FieldChange.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class QK_SUB_TYPE : DataObject,IQK_SUB_TYPE
	{
		public static new FieldInfo sub_type_no = new FieldInfo("BAS_QK_SUB_TYPE", "SUB_TYPE_NO");
		public static new FieldInfo type_no = new FieldInfo("BAS_QK_SUB_TYPE", "TYPE_NO");
		public static new FieldInfo sub_type_name = new FieldInfo("BAS_QK_SUB_TYPE", "SUB_TYPE_NAME");
		public static new FieldInfo usable_flag = new FieldInfo("BAS_QK_SUB_TYPE", "USABLE_FLAG");
		public static new FieldInfo managementsystemid = new FieldInfo("BAS_CONTROL_TYPE", "MANAGEMENTSYSTEMID");

		
		/// <summary>
		/// SUB_TYPE_NO is text, so "01" and "1" remain different values.
		/// </summary>
		public virtual string SUB_TYPE_NO
		{
			get
			{
				return this.mSUB_TYPE_NO;
			}
			set
			{
				this.mSUB_TYPE_NO = value;
				this.EntityState.FieldChange("SUB_TYPE_NO");
			}
		}
		/// <summary>
		/// TYPE_NO is also a string, so any match against a type row depends on exact text
		/// equality.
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
		public virtual string SUB_TYPE_NAME
		{
			get
			{
				return this.mSUB_TYPE_NAME;
			}
			set
			{
				this.mSUB_TYPE_NAME = value;
				this.EntityState.FieldChange("SUB_TYPE_NAME");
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
				// USABLE_FLAG accepts any string, null included, with no validation.
				this.EntityState.FieldChange("USABLE_FLAG");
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
