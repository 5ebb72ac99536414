/*
 * Declares four properties; RETURN_ID is an int and FILE_PATH a string.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICONTACT_RETURN_FILE
    {
         int FILE_ID  { get ; set ; }
         int RETURN_ID  { get ; set ; }
         string FILE_NAME  { get ; set ; }
         string FILE_PATH  { get ; set ; }
    }
}
