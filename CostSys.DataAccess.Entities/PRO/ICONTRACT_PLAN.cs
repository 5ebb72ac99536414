/*
 * Declares the properties CONTRACT_PLAN implements: a PCP_ID key, a delete flag, OBJ_ID and
 * PLAN_ID links, and operator stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICONTRACT_PLAN
	{
		int PCP_ID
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
		int PLAN_ID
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
