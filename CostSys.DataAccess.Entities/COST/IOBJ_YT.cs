/*
 * Declares a row linking an OBJ_ID to a YT_ID with its own four double area measures, a SHARE_TYPE
 * string, a delete flag and operator stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.COST
{
#region DataObject

	public partial interface IOBJ_YT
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
		int YT_ID
		{
			get;
			set;
		}
		double BUILDING_AREA
		{
			get;
			set;
		}
		double FLOOR_AREA
		{
			get;
			set;
		}
		double SALE_AREA
		{
			get;
			set;
		}
		double COMPRISING_AREA
		{
			get;
			set;
		}
		string SHARE_TYPE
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
