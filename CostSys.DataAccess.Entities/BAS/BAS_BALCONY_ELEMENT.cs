/*
 * Declares read-write properties; BALCONY_ID matches IBALCONY.BALCONY_ID in name and type, but no
 * reference is declared.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IBALCONY_ELEMENT
    {
         int ELEMENT_ID  { get ; set ; }
         int BALCONY_ID  { get ; set ; }
         string ELEMENT_DISPLAY_ID  { get ; set ; }
         string ELEMENT_NAME  { get ; set ; }
         int ELEMENT_FAMILYS  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
    }
}
