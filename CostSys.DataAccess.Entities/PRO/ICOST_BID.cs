/*
 * Declares a bid entry under an OBJ_ID, keyed by BID_ID, with a name, description, delete flag and
 * operator stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_BID
	{
		int BID_ID
		{
			get;
			set;
		}
		string DELETE_FLAG
		{
			get;
			set;
		}
		int OBJ_ID
		{
			get;
			set;
		}
		string BID_NAME
		{
			get;
			set;
		}
		string BID_DESC
		{
			get;
			set;
		}
		int OPER_ID
		{
			get;
			set;
		}
		string OPER_TIME
		{
			get;
			set;
		}
	}

#endregion

}
