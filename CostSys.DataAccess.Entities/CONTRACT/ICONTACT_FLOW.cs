/*
 * Declares a wide read-write property contract mixing ints, strings, doubles and byte arrays;
 * identifiers such as CONTRACT_ID, CONTRACT_CHANGE_ID and CHANGE_CONTRACT_ID are non-nullable
 * ints, and every date or time property is a string.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICONTACT_FLOW
    {
         int CONTACT_ID  { get ; set ; }
         /// <summary>
         /// 删除标记 'N' 启用 'Y' 禁用
         /// </summary>
         string DELETE_FLAG  { get ; set ; }
         string CONTACT_DISPLAY_ID  { get ; set ; }
         int CONTRACT_CHANGE_ID  { get ; set ; }
         int OBJ_ID  { get ; set ; }
         /// <summary>
         /// 备注信息
         /// </summary>
         string REMARK  { get ; set ; }
         int CONTRACT_ID  { get ; set ; }
         /// <summary>
         /// 联系单发起单位
         /// </summary>
         string CC_UNIT  { get ; set ; }
         string PROFESSIONAL  { get ; set ; }
         /// <summary>
         /// 合同金额
         /// </summary>
         double ACCEPT_SUM  { get ; set ; }
         /// <summary>
         /// 回复方
         /// </summary>
         string CHANGE_UNIT  { get ; set ; }
         /// <summary>
         /// 操作人ID
         /// </summary>
         int OPER_ID  { get ; set ; }
         /// <summary>
         /// 操作时间
         /// </summary>
         string OPER_TIME  { get ; set ; }
         string K2_FLAG  { get ; set ; }
         string K2_TIME  { get ; set ; }
         string GH_FLAG  { get ; set ; }
         string LX_TYPE  { get ; set ; }
         string SX_TYPE  { get ; set ; }
         /// <summary>
         /// ISREAD is a string flag and READ_TIME a separate string; the type does not link them.
         /// </summary>
         string ISREAD  { get ; set ; }
         string READ_TIME  { get ; set ; }
         /// <summary>
         /// IMG_SRC here is a string, while IMG_SRC_B below holds image data as a byte array; both
         /// exist on the same contract.
         /// </summary>
         string IMG_SRC  { get ; set ; }
         /// <summary>
         /// FILE_PATH is a byte array, not a string, unlike ICONTACT_RETURN_FILE.FILE_PATH.
         /// </summary>
         byte[] FILE_PATH { get; set; }
         byte[] IMG_SRC_B { get; set; }
         int CHANGE_CONTRACT_ID  { get ; set ; }
         string FINISH_DATE  { get ; set ; }
         string PROCESSID  { get ; set ; }
         string CHANGE_RANGE  { get ; set ; }
         int CHANGE_GLIDENO  { get ; set ; }
    }
}
