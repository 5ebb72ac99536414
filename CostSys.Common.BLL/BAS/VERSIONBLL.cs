/*
 * Looks up a version string through VERSIONDAL and returns the matching record as a VERSIONEntity,
 * or null when the DAL returns null. The mapping copies the version number, creation date and
 * status.
 */
using CostSys.DataAccess.Entities.BAS;
using CostSys.Business.Entities;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.BAS
{
    public class VERSIONBLL
    {

        /// <summary>
        /// 版本检测
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public VERSIONEntity CheckVersion(string version)
        {
            var userDAL = new VERSIONDAL();
            if (userDAL.CheckVersion(version) != null)
            {
                // The DAL query runs a second time here rather than reusing the first result, so a
                // successful check queries the data source twice.
                return DataAccessToBussiness(userDAL.CheckVersion(version));
            }
            else
            {
                return null;
            }
        }


        private VERSIONEntity DataAccessToBussiness(VERSION version)
        {
            var entity = new VERSIONEntity
            {
                VERSION_NO = version.VERSION_NO,
                CREATE_DATE = version.CREATE_DATE,
                STATUS = version.STATUS
            };
            return entity;
        }


    }
}
