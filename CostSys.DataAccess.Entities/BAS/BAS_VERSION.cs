/*
 * Declares three string properties, with CREATE_DATE stored as text.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IVERSION
    {
         string VERSION_NO  { get ; set ; }
         string CREATE_DATE  { get ; set ; }
         string STATUS  { get ; set ; }
    }
}
