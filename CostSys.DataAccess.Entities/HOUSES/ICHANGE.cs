/*
 * Declares a record that pairs an OLD_HOUSES_ID with a HOUSES_ID under one CHANGE_ID, with a
 * delete flag, operator stamps and K2 stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.HOUSES
{
#region DataObject

	public partial interface ICHANGE
	{
		int CHANGE_ID
		{
			get;
			set;
		}
		int OLD_HOUSES_ID
		{
			get;
			set;
		}
		int HOUSES_ID
		{
			get;
			set;
		}
		string DELETE_FLAG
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
		string K2_FLAG
		{
			get;
			set;
		}
		string K2_TIME
		{
			get;
			set;
		}
	}

#endregion

}
