namespace CostSys.DataAccess.Entities.BAS
{
    public interface ISUPPLY
    {
         /// <summary>
         /// 供应商ID
         /// </summary>
         int SUPPLY_ID  { get ; set ; }
         /// <summary>
         /// 供应商SAPID
         /// </summary>
         string SUPPLY_SAP_ID  { get ; set ; }
         /// <summary>
         /// 删除的标记
         /// </summary>
         string DELETE_FLAG  { get ; set ; }
         /// <summary>
         /// 供应商名称
         /// </summary>
         string SUPPLY_NAME  { get ; set ; }
         /// <summary>
         /// 联系人
         /// </summary>
         string SUPPLY_PERSON  { get ; set ; }
         /// <summary>
         /// 身份证号
         /// </summary>
         string SUPPLY_CARDNO  { get ; set ; }
         /// <summary>
         /// 供应商类型
         /// </summary>
         string SUPPLY_TYPE  { get ; set ; }
         string BANK_ACCOUNT  { get ; set ; }
    }
}
