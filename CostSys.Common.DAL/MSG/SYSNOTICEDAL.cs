/*
 * Returns the active, undeleted system notices for the home page, with the highest sys_id first.
 */
using System.Data;

namespace CostSys.Common.DAL.MSG
{
    /// <summary>
    /// SYS_NOTICE 首页查询系统公告
    /// </summary>
    public class SYSNOTICEDAL
    {
        public SYSNOTICEDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取当前有效的系统公告
        /// </summary>
        /// <returns></returns>
        public DataTable GetSysNotice()
        {
            // sys_lostdate is compared as text with today's 'yyyy-mm-dd'. A notice expiring today
            // still shows, and a null date never expires.
            string strSql = @"select * from sys_notice
                              where delete_flag = 0 and sys_status = 1
                                and (sys_lostdate is null or sys_lostdate >= to_char(sysdate,'yyyy-mm-dd'))
                              order by sys_id desc";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }
    }
}
