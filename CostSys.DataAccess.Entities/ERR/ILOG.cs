/*
 * Declares an error log entry: an int id and user id, the time and type as strings, and the
 * message text.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.ERR
{
#region DataObject

	public partial interface ILOG
	{
		int ERR_ID
		{
			get;
			set;
		}
		int ERR_USER
		{
			get;
			set;
		}
		string ERR_TIME
		{
			get;
			set;
		}
		string ERR_TYPE
		{
			get;
			set;
		}
		string ERR_MSG
		{
			get;
			set;
		}
	}

#endregion

}
