using System.Collections.Generic;

namespace CostSys.Business.Entities.REPORT
{
    public class CBJCQKTJBEntity
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public string OBJ_ID { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>	
        public string OBJ_DISPLAY_NAME { get; set; }
        /// <summary>
        /// 开发科目目标
        /// </summary>	
        public double KF_TARGET { get; set; }
        /// <summary>
        /// 开发科目本月
        /// </summary>	
        public double KF_MONTH { get; set; }
        /// <summary>
        /// 开发科目截至
        /// </summary>	
        public double KF_JC { get; set; }
        /// <summary>
        /// 开发科目比例
        /// </summary>		
        public double KF_JCBL { get; set; }
        /// <summary>
        /// 建安科目目标
        /// </summary>		
        public double JA_TARGET { get; set; }
        /// <summary>
        /// 建安科目本月
        /// </summary>		
        public double JA_MONTH { get; set; }
        /// <summary>
        /// 建安科目截至
        /// </summary>		
        public double JA_JC { get; set; }
        /// <summary>
        /// 建安科目比例
        /// </summary>		
        public double JA_JCBL { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>		
        public string COMPANY_ID { get; set; }
    }
    public class CBJCQKTJBList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CBJCQKTJBEntity> resultData { get; set; }

    }
    public class CBJCQKTJBQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
