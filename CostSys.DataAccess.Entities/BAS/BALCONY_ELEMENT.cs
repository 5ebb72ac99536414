/*
 * Maps rows of table BAS_BALCONY_ELEMENT onto an entity built on the Smark.Data DataObject base.
 * Each static FieldInfo pairs that table name with one column name, and exists once per type
 * rather than once per row. Each property setter stores the value first and then passes the column
 * name to EntityState.FieldChange, so the base class's entity state is told which columns were
 * assigned. Getters return the stored value with no conversion.
 */
using System;
using Smark.Data.Mappings;
using Smark.Data;


namespace CostSys.DataAccess.Entities.BAS
{
	[System.Serializable]
	public partial class BALCONY_ELEMENT : DataObject,IBALCONY_ELEMENT
	{
		/// <summary>
		/// The new modifier hides any inherited static member with the same name, so code that uses
		/// BALCONY_ELEMENT.element_id gets this descriptor.
		/// </summary>
		public static new FieldInfo element_id = new FieldInfo("BAS_BALCONY_ELEMENT", "ELEMENT_ID");
		public static new FieldInfo balcony_id = new FieldInfo("BAS_BALCONY_ELEMENT", "BALCONY_ID");
		public static new FieldInfo element_display_id = new FieldInfo("BAS_BALCONY_ELEMENT", "ELEMENT_DISPLAY_ID");
		public static new FieldInfo element_name = new FieldInfo("BAS_BALCONY_ELEMENT", "ELEMENT_NAME");
		public static new FieldInfo element_familys = new FieldInfo("BAS_BALCONY_ELEMENT", "ELEMENT_FAMILYS");
		public static new FieldInfo delete_flag = new FieldInfo("BAS_BALCONY_ELEMENT", "DELETE_FLAG");

		
		public virtual int ELEMENT_ID
		{
			get
			{
				return this.mELEMENT_ID;
			}
			set
			{
				this.mELEMENT_ID = value;
				// The string passed here must match the column name exactly; a typo would report a
				// different column to the entity state.
				this.EntityState.FieldChange("ELEMENT_ID");
			}
		}
		public virtual int BALCONY_ID
		{
			get
			{
				return this.mBALCONY_ID;
			}
			set
			{
				this.mBALCONY_ID = value;
				this.EntityState.FieldChange("BALCONY_ID");
			}
		}
		public virtual string ELEMENT_DISPLAY_ID
		{
			get
			{
				return this.mELEMENT_DISPLAY_ID;
			}
			set
			{
				this.mELEMENT_DISPLAY_ID = value;
				this.EntityState.FieldChange("ELEMENT_DISPLAY_ID");
			}
		}
		public virtual string ELEMENT_NAME
		{
			get
			{
				return this.mELEMENT_NAME;
			}
			set
			{
				this.mELEMENT_NAME = value;
				this.EntityState.FieldChange("ELEMENT_NAME");
			}
		}
		public virtual int ELEMENT_FAMILYS
		{
			get
			{
				return this.mELEMENT_FAMILYS;
			}
			set
			{
				this.mELEMENT_FAMILYS = value;
				// Because this is an int, a null in the column has no distinct value here.
				this.EntityState.FieldChange("ELEMENT_FAMILYS");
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
		
			
	}
}
