using System.Net.Http;

namespace CostSys.Business.Entities.EC
{
    #region 实体类
    /// <summary>
    /// EC接口实体-发起
    /// </summary>
    public class ECSendEntity
    {
        /// <summary>发起或新建时由E-Cology提供的用户登录时间</summary>
        public string clientTime { get; set; }
        /// <summary>发起或新建时由E-Cology提供的验证串</summary>
        public string verifyCode { get; set; }
        /// <summary>第三方传输方式（CreateProcess、SubmitProcess、RejectProcess）</summary>
        public string methodCode { get; set; }
        /// <summary>登陆名</summary>
        public string loginCode { get; set; }
        /// <summary>登陆ID</summary>
        public string loginID { get; set; }
        /// <summary>标题</summary>
        public string title { get; set; }
        /// <summary>表单记录GUID</summary>
        public string guid { get; set; }
        /// <summary>表单记录ID</summary>
        public int pkid { get; set; }
        /// <summary>发回函数</summary>
        public string writeBackurl { get; set; }
        /// <summary>表单数据</summary>
        public string formData { get; set; }
        /// <summary>公司段Or账套</summary>
        public string yw_companycode { get; set; }
    }

    /// <summary>
    /// EC接口实体-返回
    /// </summary>
    public class ECReturnEntity
    {
        /// <summary>错误码</summary>
        public string return_code { get; set; }
        /// <summary>返回消息</summary>
        public string return_message { get; set; }
        /// <summary>表单记录ID</summary>
        public string pkid { get; set; }
        /// <summary>表单记录GUI</summary>
        public string guid { get; set; }
        /// <summary>流程ID</summary>
        public string fwflowid { get; set; }
    }
    #endregion
}
