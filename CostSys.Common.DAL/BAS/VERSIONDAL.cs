/*
 * Looks up the VERSION row whose version_no equals the given string and returns the first match,
 * using the connection the constructor sets up through CommonDAL.InitConnection.
 */
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.BAS
{
    public class VERSIONDAL
    {
        public VERSIONDAL()
        {
            CommonDAL.InitConnection();
        }

        #region 版本校验
        /// <summary>
        /// 版本校验
        /// </summary>
        /// <param name="version_no"></param>
        /// <returns></returns>
        public VERSION CheckVersion(string version_no)
        {
            Expression exp = null;
            exp = VERSION.version_no == version_no;
            return exp.ListFirst<VERSION>();
        }
        #endregion


    }
}
