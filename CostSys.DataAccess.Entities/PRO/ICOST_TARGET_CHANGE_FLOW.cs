/*
 * Declares one change line for a TARGET_ID, OBJ_ID and ACCOUNT_ID under a HORT_GLIDE_NO. It keeps
 * the old cost sum, the change amount and an expect sum as doubles.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_TARGET_CHANGE_FLOW
	{
		int GLIDE_NO
		{
			get;
			set;
		}
		int TARGET_ID
		{
			get;
			set;
		}
		int OBJ_ID
		{
			get;
			set;
		}
		int ACCOUNT_ID
		{
			get;
			set;
		}
		int HORT_GLIDE_NO
		{
			get;
			set;
		}
		double OLD_COST_SUM
		{
			get;
			set;
		}
		double CHANGE_SUM
		{
			get;
			set;
		}
		string DELETE_FLAG
		{
			get;
			set;
		}
		double EXPECT_SUM
		{
			get;
			set;
		}
	}

#endregion

}
