using System;
using System.Data;
using Smark.Data;
using Smark.Data.Accessor;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.BAS
{
	/// <summary>
	/// HANDING_TYPE object for mapped table 'BAS_HANDLING_TYPE'.
	/// </summary>
	[Serializable]
	public partial class HANDING_TYPE : DataObject , IHANDING_TYPE
	{
		#region Constructors

		public HANDING_TYPE()
		{
		}
		#endregion

		#region Public Properties


		/// <summary>
		/// Database column TYPE_NO.
		/// </summary>
		public virtual string TYPE_NO
		{
			get { return mTYPE_NO; }
			set
			{
				mTYPE_NO = value;
				EntityState.FieldChange( "TYPE_NO" );
			}
		}

		/// <summary>
		/// Database column TYPE_NAME.
		/// </summary>
		public virtual string TYPE_NAME
		{
			get { return mTYPE_NAME; }
			set
			{
				mTYPE_NAME = value;
				EntityState.FieldChange( "TYPE_NAME" );
			}
		}

		/// <summary>
		/// Database column USABLE_FLAG.
		/// </summary>
		public virtual string USABLE_FLAG
		{
			get { return mUSABLE_FLAG; }
			set
			{
				mUSABLE_FLAG = value;
				EntityState.FieldChange( "USABLE_FLAG" );
			}
		}

		/// <summary>
		/// Database column TYPE_DESC.
		/// </summary>
		public virtual string TYPE_DESC
		{
			get { return mTYPE_DESC; }
			set
			{
				mTYPE_DESC = value;
				EntityState.FieldChange( "TYPE_DESC" );
			}
		}

		/// <summary>
		/// Database column ITEM_FLAG.
		/// </summary>
		public virtual string ITEM_FLAG
		{
			get { return mITEM_FLAG; }
			set
			{
				mITEM_FLAG = value;
				EntityState.FieldChange( "ITEM_FLAG" );
			}
		}

		/// <summary>
		/// Database column MANAGEMENTSYSTEMID.
		/// </summary>
		public virtual string MANAGEMENTSYSTEMID
		{
			get { return mMANAGEMENTSYSTEMID; }
			set
			{
				mMANAGEMENTSYSTEMID = value;
				EntityState.FieldChange( "MANAGEMENTSYSTEMID" );
			}
		}
		#endregion

		#region Fields' Properties

		/// <summary>
		/// Database column name for TYPE_NO field.
		/// </summary>
		public static readonly FieldInfo type_no = new FieldInfo( "BAS_HANDLING_TYPE", "TYPE_NO" );

		/// <summary>
		/// Database column name for TYPE_NAME field.
		/// </summary>
		public static readonly FieldInfo type_name = new FieldInfo( "BAS_HANDLING_TYPE", "TYPE_NAME" );

		/// <summary>
		/// Database column name for USABLE_FLAG field.
		/// </summary>
		public static readonly FieldInfo usable_flag = new FieldInfo( "BAS_HANDLING_TYPE", "USABLE_FLAG" );

		/// <summary>
		/// Database column name for TYPE_DESC field.
		/// </summary>
		public static readonly FieldInfo type_desc = new FieldInfo( "BAS_HANDLING_TYPE", "TYPE_DESC" );

		/// <summary>
		/// Database column name for ITEM_FLAG field.
		/// </summary>
		public static readonly FieldInfo item_flag = new FieldInfo( "BAS_HANDLING_TYPE", "ITEM_FLAG" );

		/// <summary>
		/// Database column name for MANAGEMENTSYSTEMID field.
		/// </summary>
		public static readonly FieldInfo managementsystemid = new FieldInfo( "BAS_HANDLING_TYPE", "MANAGEMENTSYSTEMID" );
		#endregion
	}

}
