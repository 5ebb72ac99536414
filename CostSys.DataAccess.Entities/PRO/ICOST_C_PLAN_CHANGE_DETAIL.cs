/*
 * Declares one detail line under a CHANGE_ID for a PLAN_DETAIL_ID. It carries the detail's display
 * id and name, double cost, except, old fee, new fee, active and change-fee amounts, a PLAN_TYPE
 * string, a PAR_ID, and stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_C_PLAN_CHANGE_DETAIL
	{
		int CHANGE_DETAIL_ID
		{
			get;
			set;
		}
		int CHANGE_ID
		{
			get;
			set;
		}
		int PLAN_DETAIL_ID
		{
			get;
			set;
		}
		string PLAN_DETAIL_DISPLAY_ID
		{
			get;
			set;
		}
		string PLAN_DETAIL_NAME
		{
			get;
			set;
		}
		double COST_SUM
		{
			get;
			set;
		}
		double EXCEPT_SUM
		{
			get;
			set;
		}
		double OLD_PLAN_FEE
		{
			get;
			set;
		}
		double NEW_PLAN_FEE
		{
			get;
			set;
		}
		double COST_ACTIVE
		{
			get;
			set;
		}
		double COST_CHANGE_FEE
		{
			get;
			set;
		}
		string PLAN_TYPE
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
		string DELETE_FLAG
		{
			get;
			set;
		}
		int PAR_ID
		{
			get;
			set;
		}
	}

#endregion

}
