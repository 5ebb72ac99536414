/*
 * Declares six string properties; ITEM_FLAG and USABLE_FLAG are strings, so their allowed values
 * are not typed.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IHANDING_TYPE
    {
         string TYPE_NO  { get ; set ; }
         string TYPE_NAME  { get ; set ; }
         string USABLE_FLAG  { get ; set ; }
         string TYPE_DESC  { get ; set ; }
         string ITEM_FLAG  { get ; set ; }
         string MANAGEMENTSYSTEMID  { get ; set ; }
    }
}
