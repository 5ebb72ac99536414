/*
 * Declares one change line holding a HORT_GLIDE_NO, a PRJ_PLAN_ID, the old plan sum and the double
 * change amount, with a delete flag.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_PLAN_CHANGE_FLOW
	{
		int GLIDE_NO
		{
			get;
			set;
		}
		string DELETE_FLAG
		{
			get;
			set;
		}
		int HORT_GLIDE_NO
		{
			get;
			set;
		}
		int PRJ_PLAN_ID
		{
			get;
			set;
		}
		double OLD_PLAN_SUM
		{
			get;
			set;
		}
		double CHANGE_SUM
		{
			get;
			set;
		}
	}

#endregion

}
