/*
 * Declares the settable members of an order record as an interface with no behaviour of its own,
 * so any implementing class carries the values and must keep the derived unapplied and unpaid
 * amounts consistent with the totals itself, since nothing here computes them.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICGDD
    {
         /// <summary>
         /// The only integer member; the identifiers, dates and flags below are all strings, so
         /// comparisons on them are textual.
         /// </summary>
         int REQUESTPAY_ID  { get ; set ; }
         string DDH  { get ; set ; }
         string DDRQ  { get ; set ; }
         string GYS  { get ; set ; }
         string CGY  { get ; set ; }
         string CGBM  { get ; set ; }
         /// <summary>
         /// 订单总金额
         /// </summary>
         double ZJE  { get ; set ; }
         /// <summary>
         /// 订单交货金额（入库+预付）
         /// </summary>
         double DHJE  { get ; set ; }
         /// <summary>
         /// 订单入库金额
         /// </summary>
         double RKJE  { get ; set ; }
         /// <summary>
         /// 订单发票金额
         /// </summary>
         double FPJE  { get ; set ; }
         /// <summary>
         /// 未开票
         /// </summary>
         double WKP  { get ; set ; }
         /// <summary>
         /// 已发生申/请金额（填报日期在订单截止时间之前，取自OA订单付款申请表单）
         /// </summary>
         double SQJE  { get ; set ; }
         /// <summary>
         /// 订单未申/请=订单入库-已申/请
         /// </summary>
         double DDWSQ  { get ; set ; }
         /// <summary>
         /// 发票未申/请＝订单发票-已申/请
         /// </summary>
         double FPWSQ  { get ; set ; }
         /// <summary>
         /// 已发生付款（实际付款，取自OA付款申请表）
         /// </summary>
         double FKJE  { get ; set ; }
         /// <summary>
         /// 订单未付款=订单入库-已付款
         /// </summary>
         double DDWFK  { get ; set ; }
         /// <summary>
         /// 发票未付款＝订单发票－已付款
         /// </summary>
         double FPWFK  { get ; set ; }
         /// <summary>
         /// 合同方
         /// </summary>
         string GSID  { get ; set ; }
         /// <summary>
         /// 对应C_CONTRACT.XMID
         /// </summary>
         string XMID  { get ; set ; }
         /// <summary>
         /// These amounts, like the ones above, are double, so sums and differences between them
         /// may carry binary rounding error.
         /// </summary>
         double REAL_SUM  { get ; set ; }
         double APPLY_SUM  { get ; set ; }
         double DDBCQKJE  { get ; set ; }
         double DDWQKJE  { get ; set ; }
         double DDFPWQKJE  { get ; set ; }
         double DDBCKKJE  { get ; set ; }
         double DDBCFKJE  { get ; set ; }
         double DDYFJE  { get ; set ; }
         /// <summary>
         /// Kept as a string; this interface enforces no set of allowed values.
         /// </summary>
         string DELETE_FLAG  { get ; set ; }
         double NTOTALASTNUM  { get ; set ; }
    }
}
