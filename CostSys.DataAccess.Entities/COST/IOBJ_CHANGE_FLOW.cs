/*
 * Declares a change record for an object's areas, keyed by GLIDE_NO and linked by OBJ_ID. It holds
 * old and new values of the four area measures plus operator and K2 stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.COST
{
#region DataObject

	public partial interface IOBJ_CHANGE_FLOW
	{
		int GLIDE_NO
		{
			get;
			set;
		}
		int OBJ_ID
		{
			get;
			set;
		}
		double OLD_BUILDING_AREA
		{
			get;
			set;
		}
		double OLD_FLOOR_AREA
		{
			get;
			set;
		}
		double OLD_SALE_AREA
		{
			get;
			set;
		}
		double OLD_COMPRISING_AREA
		{
			get;
			set;
		}
		/// <summary>
		/// The NEW_ fields mirror the OLD_ fields above one for one.
		/// </summary>
		double NEW_BUILDING_AREA
		{
			get;
			set;
		}
		double NEW_FLOOR_AREA
		{
			get;
			set;
		}
		double NEW_SALE_AREA
		{
			get;
			set;
		}
		double NEW_COMPRISING_AREA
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
