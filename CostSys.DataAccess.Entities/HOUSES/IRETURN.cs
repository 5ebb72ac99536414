/*
 * Declares a return record for one HOUSES_ID. It has four double fees (receive, return, transfer,
 * refund), a remark, a delete flag, and operator and K2 stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.HOUSES
{
#region DataObject

	public partial interface IRETURN
	{
		int RETURN_ID
		{
			get;
			set;
		}
		int HOUSES_ID
		{
			get;
			set;
		}
		double RECEIVE_FEE
		{
			get;
			set;
		}
		double RETURN_FEE
		{
			get;
			set;
		}
		double TRANSFER_FEE
		{
			get;
			set;
		}
		double REFUND_FEE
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
