/*
 * Declares four read-write properties: an int ID and three strings.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IMANAGEMENTSYSTEM
    {
         int ID  { get ; set ; }
         string DISPLAY_ID  { get ; set ; }
         string SYSTEM_NAME  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
    }
}
