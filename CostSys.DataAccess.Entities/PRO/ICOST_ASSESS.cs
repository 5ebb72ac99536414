/*
 * Declares an assessment item for an OBJ_ID. It has an ASSESS_ID, display id, name, ASSESS_PAR_ID,
 * a double SCORE, a description, and flags and stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	public partial interface ICOST_ASSESS
	{
		int ID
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
		int ASSESS_ID
		{
			get;
			set;
		}
		string ASSESS_DISPLAY_ID
		{
			get;
			set;
		}
		string ASSESS_NAME
		{
			get;
			set;
		}
		int ASSESS_PAR_ID
		{
			get;
			set;
		}
		double SCORE
		{
			get;
			set;
		}
		string DESCRIPTION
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
		/// <summary>
		/// IS_LAST is a string flag, not a bool.
		/// </summary>
		string IS_LAST
		{
			get;
			set;
		}
	}

#endregion

}
