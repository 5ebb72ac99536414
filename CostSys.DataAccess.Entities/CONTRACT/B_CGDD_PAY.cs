/*
 * Declares read-write properties; DDBCFKJE and DDYFJE are doubles, while DDH and DELETE_FLAG are
 * strings.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICGDD_PAY
    {
         int PAY_ID  { get ; set ; }
         int REQUESTPAY_ID  { get ; set ; }
         string DDH  { get ; set ; }
         double DDBCFKJE  { get ; set ; }
         double DDYFJE  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
    }
}
