/*
 * Declares a receipt tied to a SIGN_ID, with a receive type, six double fee amounts, a delete flag
 * and operator stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.HOUSES
{
#region DataObject

	public partial interface IRECEIPT
	{
		int RECEIPT_ID
		{
			get;
			set;
		}
		int SIGN_ID
		{
			get;
			set;
		}
		string RECEIVE_TYPE
		{
			get;
			set;
		}
		double DEPOSIT_FEE
		{
			get;
			set;
		}
		double FIRST_PAYMENT_FEE
		{
			get;
			set;
		}
		double MORTGAGE_FEE
		{
			get;
			set;
		}
		double TAIL_FEE
		{
			get;
			set;
		}
		/// <summary>
		/// No rule here links these totals to the fee parts above, so callers must keep them
		/// consistent.
		/// </summary>
		double RECEIVABLE_FEE
		{
			get;
			set;
		}
		double REAL_FEE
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
	}

#endregion

}
