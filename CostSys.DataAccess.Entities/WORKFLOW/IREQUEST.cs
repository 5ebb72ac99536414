/*
 * Declares a request entry keyed by GLIDE_NO. It has a WORKFLOW_TYPE, a request id and name,
 * creator and current-user ids with their times as strings, a STATE and a TYPE_FLAG.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.WORKFLOW
{
#region DataObject

	public partial interface IREQUEST
	{
		int GLIDE_NO
		{
			get;
			set;
		}
		string WORKFLOW_TYPE
		{
			get;
			set;
		}
		int REQUEST_ID
		{
			get;
			set;
		}
		string REQUEST_NAME
		{
			get;
			set;
		}
		int CREATE_ID
		{
			get;
			set;
		}
		string CREATE_TIME
		{
			get;
			set;
		}
		int CURR_USER_ID
		{
			get;
			set;
		}
		string CURR_TIME
		{
			get;
			set;
		}
		string STATE
		{
			get;
			set;
		}
		string TYPE_FLAG
		{
			get;
			set;
		}
	}

#endregion

}
