/*
 * Declares a flow entry linking an OBJ_ID, a CONTRACT_ID and a MID_ACCOUNT_ID to a double
 * CURR_SUM, with string OUT_FLAG, SOURCE_FLAG and delete flag.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.MID
{
#region DataObject

	public partial interface IACCOUNT_FLOW
	{
		int GLIDE_NO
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
		int CONTRACT_ID
		{
			get;
			set;
		}
		int MID_ACCOUNT_ID
		{
			get;
			set;
		}
		double CURR_SUM
		{
			get;
			set;
		}
		string OUT_FLAG
		{
			get;
			set;
		}
		string SOURCE_FLAG
		{
			get;
			set;
		}
	}

#endregion

}
