/*
 * Declares three int properties: USER_ID, OBJ_ID and COMPANY_ID.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IUSER_DEFAULTOBJ
    {
         int USER_ID { get; set; }
         int OBJ_ID { get; set; }
         int COMPANY_ID { get; set; }
    }
}
