/*
 * Declares a score row joining a CHECK_ID and a BID_ID. It has a double SCORE, a score
 * description, a status, and IMG_SRC and FILE_SRC strings.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_ASSESS_BID
	{
		int ID
		{
			get;
			set;
		}
		int CHECK_ID
		{
			get;
			set;
		}
		int BID_ID
		{
			get;
			set;
		}
		string DELETE_FLAG
		{
			get;
			set;
		}
		double SCORE
		{
			get;
			set;
		}
		string SCORE_DESC
		{
			get;
			set;
		}
		string STATUS
		{
			get;
			set;
		}
		string IMG_SRC
		{
			get;
			set;
		}
		string FILE_SRC
		{
			get;
			set;
		}
	}

#endregion

}
