/*
 * Declares a plan amount row keyed by GLIDE_NO that ties an OBJ_ID, TARGET_ID, ACCOUNT_ID, PLAN_ID
 * and YT_ID together. It holds double plan, expect, use and active sums.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_PLAN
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
		int OBJ_ID
		{
			get;
			set;
		}
		int TARGET_ID
		{
			get;
			set;
		}
		int ACCOUNT_ID
		{
			get;
			set;
		}
		int PLAN_ID
		{
			get;
			set;
		}
		double PLAN_SUM
		{
			get;
			set;
		}
		double EXPECT_SUM
		{
			get;
			set;
		}
		string REMARK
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
		/// <summary>
		/// USE_SUM and ACTIVE_SUM are plain stored doubles, and nothing here computes them.
		/// </summary>
		double USE_SUM
		{
			get;
			set;
		}
		double ACTIVE_SUM
		{
			get;
			set;
		}
		int YT_ID
		{
			get;
			set;
		}
	}

#endregion

}
