using System.Configuration;

namespace CostSys.Common.Utility.Configration
{
    /// <summary>
    /// 配置
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// 数据库连接配置
        /// </summary>
        public static readonly DaoConfiguration DaoConfig = new DaoConfiguration();
    }

    /// <summary>
    /// 数据库连接配置（appSettings）
    /// </summary>
    public class DaoConfiguration
    {
        /// <summary>
        /// 只读库
        /// </summary>
        public string ReadOnlyDB
        {
            get { return ConfigurationManager.AppSettings["ReadOnlyDB"]; }
        }

        /// <summary>
        /// 日志库
        /// </summary>
        public string LogDB
        {
            get { return ConfigurationManager.AppSettings["LogDB"]; }
        }
    }
}
