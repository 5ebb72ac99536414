/*
 * Declares a workflow definition: an int id, type and name strings, and an int ROLE_ID.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.WORKFLOW
{
#region DataObject

	public partial interface IBASE
	{
		int WORKFLOW_ID
		{
			get;
			set;
		}
		string WORKFLOW_TYPE
		{
			get;
			set;
		}
		string WORKFLOW_NAME
		{
			get;
			set;
		}
		int ROLE_ID
		{
			get;
			set;
		}
	}

#endregion

}
