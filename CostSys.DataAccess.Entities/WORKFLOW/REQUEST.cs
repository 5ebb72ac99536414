using System;
using System.Data;
using Smark.Data;
using Smark.Data.Accessor;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.WORKFLOW
{
	/// <summary>
	/// REQUEST object for mapped table 'WORKFLOW_REQUEST'.
	/// </summary>
	[Serializable]
	public partial class REQUEST : DataObject , IREQUEST
	{
		#region Constructors

		public REQUEST()
		{
		}
		#endregion

		#region Public Properties


		/// <summary>
		/// Database column GLIDE_NO.
		/// </summary>
		public virtual int GLIDE_NO
		{
			get { return mGLIDE_NO; }
			set
			{
				mGLIDE_NO = value;
				EntityState.FieldChange( "GLIDE_NO" );
			}
		}

		/// <summary>
		/// Database column WORKFLOW_TYPE.
		/// </summary>
		public virtual string WORKFLOW_TYPE
		{
			get { return mWORKFLOW_TYPE; }
			set
			{
				mWORKFLOW_TYPE = value;
				EntityState.FieldChange( "WORKFLOW_TYPE" );
			}
		}

		/// <summary>
		/// Database column REQUEST_ID.
		/// </summary>
		public virtual int REQUEST_ID
		{
			get { return mREQUEST_ID; }
			set
			{
				mREQUEST_ID = value;
				EntityState.FieldChange( "REQUEST_ID" );
			}
		}

		/// <summary>
		/// Database column REQUEST_NAME.
		/// </summary>
		public virtual string REQUEST_NAME
		{
			get { return mREQUEST_NAME; }
			set
			{
				mREQUEST_NAME = value;
				EntityState.FieldChange( "REQUEST_NAME" );
			}
		}

		/// <summary>
		/// Database column CREATE_ID.
		/// </summary>
		public virtual int CREATE_ID
		{
			get { return mCREATE_ID; }
			set
			{
				mCREATE_ID = value;
				EntityState.FieldChange( "CREATE_ID" );
			}
		}

		/// <summary>
		/// Database column CREATE_TIME.
		/// </summary>
		public virtual string CREATE_TIME
		{
			get { return mCREATE_TIME; }
			set
			{
				mCREATE_TIME = value;
				EntityState.FieldChange( "CREATE_TIME" );
			}
		}

		/// <summary>
		/// Database column CURR_USER_ID.
		/// </summary>
		public virtual int CURR_USER_ID
		{
			get { return mCURR_USER_ID; }
			set
			{
				mCURR_USER_ID = value;
				EntityState.FieldChange( "CURR_USER_ID" );
			}
		}

		/// <summary>
		/// Database column CURR_TIME.
		/// </summary>
		public virtual string CURR_TIME
		{
			get { return mCURR_TIME; }
			set
			{
				mCURR_TIME = value;
				EntityState.FieldChange( "CURR_TIME" );
			}
		}

		/// <summary>
		/// Database column STATE.
		/// </summary>
		public virtual string STATE
		{
			get { return mSTATE; }
			set
			{
				mSTATE = value;
				EntityState.FieldChange( "STATE" );
			}
		}

		/// <summary>
		/// Database column TYPE_FLAG.
		/// </summary>
		public virtual string TYPE_FLAG
		{
			get { return mTYPE_FLAG; }
			set
			{
				mTYPE_FLAG = value;
				EntityState.FieldChange( "TYPE_FLAG" );
			}
		}
		#endregion

		#region Fields' Properties

		/// <summary>
		/// Database column name for GLIDE_NO field.
		/// </summary>
		public static readonly FieldInfo glide_no = new FieldInfo( "WORKFLOW_REQUEST", "GLIDE_NO" );

		/// <summary>
		/// Database column name for WORKFLOW_TYPE field.
		/// </summary>
		public static readonly FieldInfo workflow_type = new FieldInfo( "WORKFLOW_REQUEST", "WORKFLOW_TYPE" );

		/// <summary>
		/// Database column name for REQUEST_ID field.
		/// </summary>
		public static readonly FieldInfo request_id = new FieldInfo( "WORKFLOW_REQUEST", "REQUEST_ID" );

		/// <summary>
		/// Database column name for REQUEST_NAME field.
		/// </summary>
		public static readonly FieldInfo request_name = new FieldInfo( "WORKFLOW_REQUEST", "REQUEST_NAME" );

		/// <summary>
		/// Database column name for CREATE_ID field.
		/// </summary>
		public static readonly FieldInfo create_id = new FieldInfo( "WORKFLOW_REQUEST", "CREATE_ID" );

		/// <summary>
		/// Database column name for CREATE_TIME field.
		/// </summary>
		public static readonly FieldInfo create_time = new FieldInfo( "WORKFLOW_REQUEST", "CREATE_TIME" );

		/// <summary>
		/// Database column name for CURR_USER_ID field.
		/// </summary>
		public static readonly FieldInfo curr_user_id = new FieldInfo( "WORKFLOW_REQUEST", "CURR_USER_ID" );

		/// <summary>
		/// Database column name for CURR_TIME field.
		/// </summary>
		public static readonly FieldInfo curr_time = new FieldInfo( "WORKFLOW_REQUEST", "CURR_TIME" );

		/// <summary>
		/// Database column name for STATE field.
		/// </summary>
		public static readonly FieldInfo state = new FieldInfo( "WORKFLOW_REQUEST", "STATE" );

		/// <summary>
		/// Database column name for TYPE_FLAG field.
		/// </summary>
		public static readonly FieldInfo type_flag = new FieldInfo( "WORKFLOW_REQUEST", "TYPE_FLAG" );
		#endregion
	}

}
