/*
 * Declares a signing record for a HOUSES_ID. It has pay type, date and contract display id as
 * strings, a double discount and total, and client and discount group ids.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.HOUSES
{
#region DataObject

	public partial interface ISIGN
	{
		int SIGN_ID
		{
			get;
			set;
		}
		int HOUSES_ID
		{
			get;
			set;
		}
		string PAY_TYPE
		{
			get;
			set;
		}
		string SIGN_DATE
		{
			get;
			set;
		}
		string CONTRACT_DISPLAY_ID
		{
			get;
			set;
		}
		double SIGN_DISCOUNT
		{
			get;
			set;
		}
		double SIGN_TOTAL
		{
			get;
			set;
		}
		/// <summary>
		/// These two ids share their names with the group ids on ICLIENT and IDISCOUNT.
		/// </summary>
		int HOUSES_CLIENT_ID
		{
			get;
			set;
		}
		int HOUSES_DISCOUNT_ID
		{
			get;
			set;
		}
		string REMARK
		{
			get;
			set;
		}
		string DELETE_FALG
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
