/*
 * Declares the properties CONTRACT_PLAN_ACCOUNT implements: an ID, a PCP_ID, an ACCOUNT_ID,
 * operator and K2 stamps, a remark and three double sums.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICONTRACT_PLAN_ACCOUNT
	{
		int ID
		{
			get;
			set;
		}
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
		int ACCOUNT_ID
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
		double PLAN_SUM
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
        /// <summary>
        /// PLAN_ALL_SUM is declared apart from PLAN_SUM and EXCEPT_SUM, and nothing here derives it
        /// from them.
        /// </summary>
        double PLAN_ALL_SUM
        {
            get;
            set;
        }
    }

#endregion

}
