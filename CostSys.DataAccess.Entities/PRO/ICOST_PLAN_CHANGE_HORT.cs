/*
 * Declares a change header for an OBJ_ID, TARGET_ID and ACCOUNT_ID. It has a double CHANGE_SUM, a
 * CHANGE_GLIDE_NO with its display string, a remark, flags and stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_PLAN_CHANGE_HORT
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
		int TARGET_ID
		{
			get;
			set;
		}
		int ACCOUNT_ID
		{
			get;
			set;
		}
		string REMARK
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
		double CHANGE_SUM
		{
			get;
			set;
		}
		int CHANGE_GLIDE_NO
		{
			get;
			set;
		}
		string CHANGE_GLIDE_DISPLAY_NO
		{
			get;
			set;
		}
		/// <summary>
		/// PROCESSID is a string, not an int like the other ids.
		/// </summary>
		string PROCESSID
		{
			get;
			set;
		}
	}

#endregion

}
