/*
 * Declares read-write properties; SHARE_FEE is a double, and GENERATE_FLAG and UNIT_TYPE are
 * strings whose values the type does not restrict.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICHANGE_DETAIL
    {
         int GLIDE_NO  { get ; set ; }
         int CONTRACT_CHANGE_ID  { get ; set ; }
         int CONTRACT_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string BULID_UNIT  { get ; set ; }
         double SHARE_FEE  { get ; set ; }
         string CONTRACT_DESCRIPTION  { get ; set ; }
         string UNIT_TYPE  { get ; set ; }
         string GENERATE_FLAG  { get ; set ; }
    }
}
