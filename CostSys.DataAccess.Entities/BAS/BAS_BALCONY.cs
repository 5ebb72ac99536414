/*
 * Declares read-write properties; BALCONY_LAYERS and BALCONY_ELEMENT are ints, while STATUS and
 * DELETE_FLAG are strings, so the type does not constrain their allowed values.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IBALCONY
    {
         int BALCONY_ID  { get ; set ; }
         string BALCONY_DISPLAY_ID  { get ; set ; }
         string BALCONY_NAME  { get ; set ; }
         int BALCONY_LAYERS  { get ; set ; }
         int BALCONY_ELEMENT  { get ; set ; }
         string STATUS  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
         int OBJ_ID  { get ; set ; }
    }
}
