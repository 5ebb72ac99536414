/*
 * Declares six read-write properties pairing ROLE_ID with USER_ID; only DELETE_FLAG and OPER_TIME
 * are strings.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IWARNING_ROLE_USER
    {
        int ID { get; set; }
        int ROLE_ID { get; set; }
        int USER_ID { get; set; }
        string DELETE_FLAG { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
    }
}
