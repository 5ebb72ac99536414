/*
 * Declares a change header for one P_PLAN_ID of an OBJ_ID. It has a display id, a PLAN_VERSION
 * string, old and new double plan fees, a reason, a delete flag and stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_C_PLAN_CHANGE
	{
		int CHANGE_ID
		{
			get;
			set;
		}
		string CHANGE_DISPLAY_ID
		{
			get;
			set;
		}
		int OBJ_ID
		{
			get;
			set;
		}
		int P_PLAN_ID
		{
			get;
			set;
		}
		string PLAN_VERSION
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
		string CHANGE_REASON
		{
			get;
			set;
		}
		string DELETE_FLAG
		{
			get;
			set;
		}
	}

#endregion

}
