using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// OBJ下拉框实体模型
    /// </summary>
    public class COMPANYEntity2
    {
        /// <summary>
        /// 对象ID
        /// </summary>
        public string OBJ_ID { get; set; }
        /// <summary>
        /// 对象名称
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 父对象ID
        /// </summary>
        public string OBJ_PAR_ID { get; set; }
        /// <summary>
        /// 对象类型
        /// </summary>
        public string OBJ_TYPE { get; set; }
    }
}
