/*
 * Declares a price record tied to an object by OBJ_ID, with name, date, type and BALCONY_NAME as
 * strings, plus a delete flag, K2 stamps and operator stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.HOUSES
{
#region DataObject

	public partial interface IPRICE
	{
		int PRICE_ID
		{
			get;
			set;
		}
		string PRICE_NAME
		{
			get;
			set;
		}
		string PRICE_DATE
		{
			get;
			set;
		}
		string PRICE_TYPE
		{
			get;
			set;
		}
		int OBJ_ID
		{
			get;
			set;
		}
		string BALCONY_NAME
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
