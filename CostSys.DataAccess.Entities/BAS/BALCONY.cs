using System;
using System.Data;
using Smark.Data;
using Smark.Data.Accessor;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.BAS
{
	/// <summary>
	/// BALCONY object for mapped table 'BAS_BALCONY'.
	/// </summary>
	[Serializable]
	public partial class BALCONY : DataObject , IBALCONY
	{
		#region Constructors

		public BALCONY()
		{
		}
		#endregion

		#region Public Properties


		/// <summary>
		/// Database column BALCONY_ID.
		/// </summary>
		public virtual int BALCONY_ID
		{
			get { return mBALCONY_ID; }
			set
			{
				mBALCONY_ID = value;
				EntityState.FieldChange( "BALCONY_ID" );
			}
		}

		/// <summary>
		/// Database column BALCONY_DISPLAY_ID.
		/// </summary>
		public virtual string BALCONY_DISPLAY_ID
		{
			get { return mBALCONY_DISPLAY_ID; }
			set
			{
				mBALCONY_DISPLAY_ID = value;
				EntityState.FieldChange( "BALCONY_DISPLAY_ID" );
			}
		}

		/// <summary>
		/// Database column BALCONY_NAME.
		/// </summary>
		public virtual string BALCONY_NAME
		{
			get { return mBALCONY_NAME; }
			set
			{
				mBALCONY_NAME = value;
				EntityState.FieldChange( "BALCONY_NAME" );
			}
		}

		/// <summary>
		/// Database column BALCONY_LAYERS.
		/// </summary>
		public virtual int BALCONY_LAYERS
		{
			get { return mBALCONY_LAYERS; }
			set
			{
				mBALCONY_LAYERS = value;
				EntityState.FieldChange( "BALCONY_LAYERS" );
			}
		}

		/// <summary>
		/// Database column BALCONY_ELEMENT.
		/// </summary>
		public virtual int BALCONY_ELEMENT
		{
			get { return mBALCONY_ELEMENT; }
			set
			{
				mBALCONY_ELEMENT = value;
				EntityState.FieldChange( "BALCONY_ELEMENT" );
			}
		}

		/// <summary>
		/// Database column STATUS.
		/// </summary>
		public virtual string STATUS
		{
			get { return mSTATUS; }
			set
			{
				mSTATUS = value;
				EntityState.FieldChange( "STATUS" );
			}
		}

		/// <summary>
		/// Database column DELETE_FLAG.
		/// </summary>
		public virtual string DELETE_FLAG
		{
			get { return mDELETE_FLAG; }
			set
			{
				mDELETE_FLAG = value;
				EntityState.FieldChange( "DELETE_FLAG" );
			}
		}

		/// <summary>
		/// Database column OPER_ID.
		/// </summary>
		public virtual int OPER_ID
		{
			get { return mOPER_ID; }
			set
			{
				mOPER_ID = value;
				EntityState.FieldChange( "OPER_ID" );
			}
		}

		/// <summary>
		/// Database column OPER_TIME.
		/// </summary>
		public virtual string OPER_TIME
		{
			get { return mOPER_TIME; }
			set
			{
				mOPER_TIME = value;
				EntityState.FieldChange( "OPER_TIME" );
			}
		}

		/// <summary>
		/// Database column OBJ_ID.
		/// </summary>
		public virtual int OBJ_ID
		{
			get { return mOBJ_ID; }
			set
			{
				mOBJ_ID = value;
				EntityState.FieldChange( "OBJ_ID" );
			}
		}
		#endregion

		#region Fields' Properties

		/// <summary>
		/// Database column name for BALCONY_ID field.
		/// </summary>
		public static readonly FieldInfo balcony_id = new FieldInfo( "BAS_BALCONY", "BALCONY_ID" );

		/// <summary>
		/// Database column name for BALCONY_DISPLAY_ID field.
		/// </summary>
		public static readonly FieldInfo balcony_display_id = new FieldInfo( "BAS_BALCONY", "BALCONY_DISPLAY_ID" );

		/// <summary>
		/// Database column name for BALCONY_NAME field.
		/// </summary>
		public static readonly FieldInfo balcony_name = new FieldInfo( "BAS_BALCONY", "BALCONY_NAME" );

		/// <summary>
		/// Database column name for BALCONY_LAYERS field.
		/// </summary>
		public static readonly FieldInfo balcony_layers = new FieldInfo( "BAS_BALCONY", "BALCONY_LAYERS" );

		/// <summary>
		/// Database column name for BALCONY_ELEMENT field.
		/// </summary>
		public static readonly FieldInfo balcony_element = new FieldInfo( "BAS_BALCONY", "BALCONY_ELEMENT" );

		/// <summary>
		/// Database column name for STATUS field.
		/// </summary>
		public static readonly FieldInfo status = new FieldInfo( "BAS_BALCONY", "STATUS" );

		/// <summary>
		/// Database column name for DELETE_FLAG field.
		/// </summary>
		public static readonly FieldInfo delete_flag = new FieldInfo( "BAS_BALCONY", "DELETE_FLAG" );

		/// <summary>
		/// Database column name for OPER_ID field.
		/// </summary>
		public static readonly FieldInfo oper_id = new FieldInfo( "BAS_BALCONY", "OPER_ID" );

		/// <summary>
		/// Database column name for OPER_TIME field.
		/// </summary>
		public static readonly FieldInfo oper_time = new FieldInfo( "BAS_BALCONY", "OPER_TIME" );

		/// <summary>
		/// Database column name for OBJ_ID field.
		/// </summary>
		public static readonly FieldInfo obj_id = new FieldInfo( "BAS_BALCONY", "OBJ_ID" );
		#endregion
	}

}
