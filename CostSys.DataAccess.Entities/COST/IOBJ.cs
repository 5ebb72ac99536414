/*
 * Declares the get/set contract for an object record: integer ids and links, four double area
 * measures, operator stamps, and string flags and settings. It holds no logic, so any checks,
 * defaults or formats belong to the classes that implement it.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.COST
{
#region DataObject

	public partial interface IOBJ
	{
		int OBJ_ID
		{
			get;
			set;
		}
		string DELETE_FLAG
		{
			get;
			set;
		}
		string OBJ_NAME
		{
			get;
			set;
		}
		int PAR_ID
		{
			get;
			set;
		}
		int COMPANY_ID
		{
			get;
			set;
		}
		/// <summary>
		/// BUILDING_AREA, FLOOR_AREA, SALE_AREA and COMPRISING_AREA are doubles. The change-flow
		/// interfaces record these same four measures as OLD_ and NEW_ pairs.
		/// </summary>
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
		int OPER_ID
		{
			get;
			set;
		}
		/// <summary>
		/// Times are plain strings, so no date format is enforced at this level.
		/// </summary>
		string OPER_TIME
		{
			get;
			set;
		}
		string OBJ_DISPLAY_ID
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
		int COST_MANAGE
		{
			get;
			set;
		}
		string ENABLE_PLAN
		{
			get;
			set;
		}
        int PRJ_COMPANY_ID
		{
			get;
			set;
		}
        string PRJ_COMPANY_NAME
        {
            get;
            set;
        }
        string PRJ_SOB
		{
			get;
			set;
		}
		string OBJ_TYPE
		{
			get;
			set;
		}
        int PAY_COMPANY_ID
		{
			get;
			set;
		}
        string PAY_COMPANY_NAME
        {
            get;
            set;
        }

        string OBJ_SORT { get;set;}
        string OBJ_STATUS
        {
            get;
            set;
        }
        string OBJ_ISNEW
        {
            get;
            set;
        }
        string CALCULATION
        {
            get;
            set;
        }
        string JL_UNIT { get; set; }

        string NCC_PAY { get; set; }
	}

#endregion

}
