using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class CONTRACT_PLAN_ACCOUNTEntity
    {
        /// <summary>
        /// 唯一ID  自动编号    
        /// </summary>		
        public int ID { get; set; }
        /// <summary>
        /// 合同计划表ID
        /// </summary>		
        public int PCP_ID { get; set; }
        /// <summary>
        /// 删除标记    1-删除、空或其它-未删除    
        /// </summary>		
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 科目ID  
        /// </summary>		
        public int ACCOUNT_ID { get; set; }
        /// <summary>
        /// 科目名称    变更签证科目自定义科目名称    
        /// </summary>		
        public string ACCOUNT_NAME { get; set; }
        /// <summary>
        /// 科目编码    变更签证科目自定义科目编码    
        /// </summary>		
        public string ACCOUNT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 操作人  
        /// </summary>		
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间   
        /// </summary>		
        public string OPER_TIME { get; set; }
        /// <summary>
        /// k2流程状态     1-流程通过  2-流程中  3-流程作废   
        /// </summary>		
        public string K2_FLAG { get; set; }
        /// <summary>
        /// 流程审核通过时间   
        /// </summary>		
        public string K2_TIME { get; set; }
        /// <summary>
        /// 本次计划金额    录入界面计划金额之和
        /// </summary>		
        public double PLAN_SUM { get; set; }
        /// <summary>
        /// 累计计划金额    录入界面计划金额之和
        /// </summary>		
        public double PLAN_ALL_SUM { get; set; }
        /// <summary>
        /// 成本活动类型     1-公开  2-非公开议标   3-领导批示  4-其它  
        /// </summary>		
        public double COST_ACTIVE { get; set; }
        /// <summary>
        /// 不计入金额    录入界面不计入金额之和
        /// </summary>		
        public double EXCEPT_SUM { get; set; }
        /// <summary>
        /// 备注    录入界面科目备注    
        /// </summary>		
        public string REMARK { get; set; }
        /// <summary>
        /// 科目说明（说明与目标成本关系）  
        /// </summary>		
        public string GLIDE_NO { get; set; }
        /// <summary>
        /// 计划指标科目父ID   
        /// </summary>		
        public string TARGET_ID { get; set; }
        /// <summary>
        /// 计划指标项目ID  
        /// </summary>		
        public string OBJ_ID { get; set; }
        /// <summary>
        /// 规划ID    
        /// </summary>		
        public string PLAN_ID { get; set; }
        /// <summary>
        /// 规划名称    
        /// </summary>		
        public string PLAN_NAME { get; set; }
        /// <summary>
        /// 规划编码    
        /// </summary>		
        public string PLAN_DISPLAY_ID { get; set; }
        /// <summary>
        /// 尚可预留    计划指标金额减去成本累计金额（动态成本）
        /// </summary>		
        public double CAN_USE { get; set; }
        /// <summary>
        /// 成本累计金额    动态成本层对应金额   
        /// </summary>		
        public double COST_SUM { get; set; }

    }

    public class CONTRACT_PLAN_ACCOUNTEntity1
    {
        /// <summary>
        /// 唯一ID  自动编号    
        /// </summary>		
        public int ID { get; set; }
        /// <summary>
        /// 合同计划表ID
        /// </summary>		
        public int PCP_ID { get; set; }
        /// <summary>
        /// 删除标记    1-删除、空或其它-未删除    
        /// </summary>		
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 科目ID  
        /// </summary>		
        public int ACCOUNT_ID { get; set; }
        /// <summary>
        /// 科目父级ID 
        /// </summary>		
        public int ACCOUNT_PAR_ID { get; set; }
        /// <summary>
        /// 科目名称    变更签证科目自定义科目名称    
        /// </summary>		
        public string ACCOUNT_NAME { get; set; }
        /// <summary>
        /// 科目编码    变更签证科目自定义科目编码    
        /// </summary>		
        public string ACCOUNT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 操作人  
        /// </summary>		
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间   
        /// </summary>		
        public string OPER_TIME { get; set; }
        /// <summary>
        /// k2流程状态     1-流程通过  2-流程中  3-流程作废   
        /// </summary>		
        public string K2_FLAG { get; set; }
        /// <summary>
        /// 流程审核通过时间   
        /// </summary>		
        public string K2_TIME { get; set; }
        /// <summary>
        /// 本次计划金额    录入界面计划金额之和
        /// </summary>		
        public double PLAN_SUM { get; set; }
        /// <summary>
        /// 累计计划金额    录入界面计划金额之和
        /// </summary>		
        public double PLAN_ALL_SUM { get; set; }
        /// <summary>
        /// 不计入金额    录入界面不计入金额之和
        /// </summary>		
        public double EXCEPT_SUM { get; set; }
        /// <summary>
        /// 备注    录入界面科目备注    
        /// </summary>		
        public string REMARK { get; set; }
        /// <summary>
        /// 科目说明（说明与目标成本关系）  
        /// </summary>		
        public string GLIDE_NO { get; set; }
        /// <summary>
        /// 合同表ID  
        /// </summary>		
        public string CONTRACT_ID { get; set; }
        /// <summary>
        /// 承包计划表ID   
        /// </summary>		
        public string PRO_PLAN_ID { get; set; }
        /// <summary>
        /// 本次计划金额    
        /// </summary>		
        public double CURR_PLAN_SUM { get; set; }
        /// <summary>
        /// 来源标记  1-计划调整互导  2-目标成本新增科目  3-计划新增科目  4-新增承包科目  
        /// </summary>		
        public string SOURCE_FLAG { get; set; }
        /// <summary>
        /// 类型  
        /// </summary>		
        public string TYPE { get; set; }
        /// <summary>
        /// 计划金额    
        /// </summary>		
        public double CURR_SUM { get; set; }




    }

    public class CONTRACT_PLAN_ACCOUNTList1
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CONTRACT_PLAN_ACCOUNTEntity1> resultData { get; set; }

    }


    public class CONTRACT_PLAN_ACCOUNTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CONTRACT_PLAN_ACCOUNTEntity> resultData { get; set; }

    }
    public class CONTRACT_PLAN_ACCOUNTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }

}
