/*
 * Declares a row of BILL_TYPE, PARAM and CURR_VALUE, all strings, with no id field.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.S
{
#region DataObject

	public partial interface ICURR_BILLNO
	{
		string BILL_TYPE
		{
			get;
			set;
		}
		string PARAM
		{
			get;
			set;
		}
		string CURR_VALUE
		{
			get;
			set;
		}
	}

#endregion

}
