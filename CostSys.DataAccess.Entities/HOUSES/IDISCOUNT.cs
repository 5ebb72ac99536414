/*
 * Declares one discount line grouped under HOUSES_DISCOUNT_ID. It has item, type and remark
 * strings, a double DISCOUNT_FEE, an int DISCOUNT_ORDER, a delete flag and operator stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.HOUSES
{
#region DataObject

	public partial interface IDISCOUNT
	{
		int ID
		{
			get;
			set;
		}
		int HOUSES_DISCOUNT_ID
		{
			get;
			set;
		}
		string TYPE
		{
			get;
			set;
		}
		string DISCOUNT_ITEM
		{
			get;
			set;
		}
		string DISCOUNT_TYPE
		{
			get;
			set;
		}
		double DISCOUNT_FEE
		{
			get;
			set;
		}
		string REMARK
		{
			get;
			set;
		}
		int DISCOUNT_ORDER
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
