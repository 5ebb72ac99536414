/*
 * Declares a subscription record for a HOUSES_ID with much the same shape as ISIGN. It has pay
 * type, date and number strings, a double discount and total, a remark, flags and stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.HOUSES
{
#region DataObject

	public partial interface ISUBSCRIPTION
	{
		int SUBSCRIPTION_ID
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
		string SUBSCRIPTION_DATE
		{
			get;
			set;
		}
		string SUBSCRIPTION_NO
		{
			get;
			set;
		}
		double SUBSCRIPTION_DISCOUNT
		{
			get;
			set;
		}
		double SUBSCRIPTION_TOTAL
		{
			get;
			set;
		}
		/// <summary>
		/// The client and discount ids carry the same names as on ISIGN.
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
