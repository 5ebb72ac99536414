using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.EC
{
    #region 表单实体
    /// <summary>
    /// 数据实体-不带明细
    /// </summary>
    public class ECFormDataEntity
    {
        /// <summary>主表数据</summary>
        public List<FD_Main> main { get; set; }
    }

    /// <summary>
    /// 数据实体-带明细
    /// </summary>
    public class ECFormDataDetailEntity
    {
        /// <summary>主表数据</summary>
        public List<FD_Main> main { get; set; }
        /// <summary>明细表数据</summary>
        public List<FD_Detail> detail { get; set; }
    }

    /// <summary>
    /// 主表数据信息
    /// </summary>
    public class FD_Main
    {
        /// <summary>字段英文名</summary>
        public string fieldName { get; set; }
        /// <summary>字段取值</summary>
        public string fieldValue { get; set; }
    }

    /// <summary>
    /// 明细表数据信息
    /// </summary>
    public class FD_Detail
    {
        /// <summary>表名</summary>
        public string tableDBName { get; set; }
        /// <summary>记录信息</summary>
        public List<wf_RTR> workflowRequestTableRecords { get; set; }
    }

    /// <summary>
    /// 字段信息集合
    /// </summary>
    public class wf_RTR
    {
        /// <summary>记录序号</summary>
        public string recordOrder { get; set; }
        /// <summary>字段</summary>
        public List<FD_Main> workflowRequestTableFields { get; set; }
    }
    #endregion
}
