/*
 * Supplies connection strings from configuration and one lazily created, process-wide CommonDAL.
 * The read-write string comes from appSettings "ConnectString", and the others come through
 * Config.DaoConfig. Each property reads configuration on every access.
 */
using System.Configuration;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL
{
    public class DBConnectConfig
    {

        /// <summary>
        /// 普通读写库
        /// </summary>
        public static string WriteReadDB
        {
            // A missing key makes the indexer return null, and ToString then throws.
            get { return ConfigurationManager.AppSettings["ConnectString"].ToString(); }
        }

        /// <summary>
        /// 只读库
        /// </summary>
        public static string ReadOnlyDB
        {
            get { return CostSys.Common.Utility.Configration.Config.DaoConfig.ReadOnlyDB; }
        }

        /// <summary>
        /// 日志库库
        /// </summary>
        public static string LogDB
        {
            get { return CostSys.Common.Utility.Configration.Config.DaoConfig.LogDB; }
        }


    }

    public class SmarkDataDBHelper
    {
        private static CommonDAL _instance = null;
        private static object lockHelper = new object();

        public static CommonDAL GetInstance()
        {
            // Double-checked lock: the outer test skips locking once the instance exists, and the
            // inner test keeps two threads that both saw null from each building one.
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                    {
                        GetProvider();
                    }
                }
            }
            return _instance;
        }
        private static void GetProvider()
        {
            _instance = new CommonDAL();
        }
    }
}
