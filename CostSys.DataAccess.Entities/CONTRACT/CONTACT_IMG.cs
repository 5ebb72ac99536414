/*
 * Declares three properties, with IMG_SRC held as a byte array.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICONTACT_IMG
    {
        int CONTACT_ID { get; set; }
        byte[]IMG_SRC { get; set; }
        string DELETE_FLAG { get; set; }
    }
}
