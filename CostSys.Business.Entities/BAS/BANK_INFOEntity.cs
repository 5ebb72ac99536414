namespace CostSys.Business.Entities.BAS
{
    public class BANK_INFOEntity
    {
        /// <summary>
        /// 获取或设置短描述
        /// </summary>
        public string UNITCODE { get; set; }

        /// <summary>
        /// 获取或设置银行短描述
        /// </summary>
        public string UNITNAME { get; set; }

        /// <summary>
        /// 获取或设置银行名称
        /// </summary>
        public string BANKDOCNAME { get; set; }

        /// <summary>
        /// 获取或设置账号
        /// </summary>
        public string ACCOUNT { get; set; }

        /// <summary>
        /// 获取或设置账户名称
        /// </summary>
        public string ACCNAME { get; set; }
    }
}
