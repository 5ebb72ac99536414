/*
 * Declares a row keyed by P_PLAN_ID that attaches a PLAN_DETAIL_ID to an OBJ_ID with a double
 * PLAN_FEE, plus a delete flag and operator stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_CONTRACT_PLAN
	{
		int P_PLAN_ID
		{
			get;
			set;
		}
		int OBJ_ID
		{
			get;
			set;
		}
		int PLAN_DETAIL_ID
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
		double PLAN_FEE
		{
			get;
			set;
		}
	}

#endregion

}
