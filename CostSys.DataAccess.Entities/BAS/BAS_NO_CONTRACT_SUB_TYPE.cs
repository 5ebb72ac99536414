/*
 * Declares five string properties, with TYPE_NO matching INO_CONTRACT_TYPE.TYPE_NO in name and
 * type.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface INO_CONTRACT_SUB_TYPE
    {
         string SUB_TYPE_NO  { get ; set ; }
         string TYPE_NO  { get ; set ; }
         string SUB_TYPE_NAME  { get ; set ; }
         string USABLE_FLAG  { get ; set ; }
         string MANAGEMENTSYSTEMID  { get ; set ; }
    }
}
