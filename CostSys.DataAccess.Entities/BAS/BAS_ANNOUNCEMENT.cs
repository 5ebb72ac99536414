/*
 * Declares a read-write property contract of ints and strings; timestamps such as
 * ANNOUNCEMENT_TIME and OPER_TIME are plain strings, so implementers decide their format.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IANNOUNCEMENT
    {
        int ANNOUNCEMENT_ID { get; set; }
        string ANNOUNCEMENT_TITLE { get; set; }
        string ANNOUNCEMENT_CONTENT { get; set; }
        string ANNOUNCEMENT_TIME { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        string STATUS { get; set; }
        string IMG_SRC { get; set; }
    }
}
