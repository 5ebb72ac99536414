/*
 * Declares a target line tying TARGET_ID, OBJ_ID and ACCOUNT_ID to double cost, change and except
 * sums, with a remark.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_TARGET_DETAIL
	{
		int ID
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
		double COST_SUM
		{
			get;
			set;
		}
		double CHANGE_SUM
		{
			get;
			set;
		}
		double EXCEPT_SUM
		{
			get;
			set;
		}
		string REMARK
		{
			get;
			set;
		}
	}

#endregion

}
