namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface IACCOUNT_UPDATE
    {
         int AU_ID  { get ; set ; }
         string AU_DISPLAY_ID  { get ; set ; }
         int OBJ_ID  { get ; set ; }
         int COMPANY_ID  { get ; set ; }
         int REQUESTPAY_ID  { get ; set ; }
         /// <summary>
         /// 原收款单位
         /// </summary>
         string OLD_PARTNER_UNIT  { get ; set ; }
         /// <summary>
         /// 原银行账户
         /// </summary>
         string OLD_BANK_ACCOUNT  { get ; set ; }
         /// <summary>
         /// 原身份证号
         /// </summary>
         string OLD_CARDNO  { get ; set ; }
         /// <summary>
         /// 新收款单位
         /// </summary>
         string PARTNER_UNIT  { get ; set ; }
         /// <summary>
         /// 新银行账户
         /// </summary>
         string BANK_ACCOUNT  { get ; set ; }
         /// <summary>
         /// 新身份证号
         /// </summary>
         string PARTNER_CARD_NO  { get ; set ; }
         /// <summary>
         /// K2发起标记 N 未发起 Y 已发起
         /// </summary>
         string K2_FLAG  { get ; set ; }
         /// <summary>
         /// K2发起时间
         /// </summary>
         string K2_TIME  { get ; set ; }
         /// <summary>
         /// 操作人ID
         /// </summary>
         int OPER_ID  { get ; set ; }
         /// <summary>
         /// 操作时间
         /// </summary>
         string OPER_TIME  { get ; set ; }
         /// <summary>
         /// 删除标记 'N' 启用 'Y' 禁用
         /// </summary>
         string DELETE_FLAG  { get ; set ; }
         /// <summary>
         /// 标记是合同 还是补差价
         /// </summary>
         string JBLX  { get ; set ; }
         string PROCESSID  { get ; set ; }
    }
}
