/*
 * Declares read-write properties; areas and prices are doubles, BALCONY_ID matches
 * IBALCONY.BALCONY_ID in name and type, and ELEMENT is a plain int.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IHOUSES
    {
         int HOUSES_ID  { get ; set ; }
         string HOUSES_DISPLAY_ID  { get ; set ; }
         string HOUSES_NAME  { get ; set ; }
         int BALCONY_ID  { get ; set ; }
         string ROOM_NO  { get ; set ; }
         int ELEMENT  { get ; set ; }
         string HOUSES_TYPE  { get ; set ; }
         double BUILDING_AREA  { get ; set ; }
         double INNER_AREA  { get ; set ; }
         double POOL_AREA  { get ; set ; }
         double SALES_AREA  { get ; set ; }
         double UNIT_PRICE  { get ; set ; }
         double TOTAL_PRICE  { get ; set ; }
         string STATUS  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
         /// <summary>
         /// OLD_UNIT_PRICE and OLD_TOTAL_PRICE sit beside the current prices as separate doubles;
         /// nothing here copies one into the other.
         /// </summary>
         double OLD_UNIT_PRICE  { get ; set ; }
         double OLD_TOTAL_PRICE  { get ; set ; }
         int OBJ_ID  { get ; set ; }
    }
}
