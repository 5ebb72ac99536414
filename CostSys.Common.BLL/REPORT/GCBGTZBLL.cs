/*
 * Splits a comma-separated ID list into two groups by asking YDDTCBXXBDAL.GetYTInfo about each ID.
 * It then passes both groups to GCBGTZDAL and maps the returned table into GCBGTZEntity rows.
 */
using CostSys.Business.Entities.REPORT;
using CostSys.Common.DAL.REPORT;
using CostSys.Common.Utility.Funtion;
using System;
using System.Collections.Generic;

namespace CostSys.Common.BLL.REPORT
{
    public class GCBGTZBLL
    {
        /// <summary>
        /// 获取工程变更通知单
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<GCBGTZEntity> GetGCBGTZInfo(string obj_id)
        {
            GCBGTZDAL GCBGTZDAL = new GCBGTZDAL();
            string yt_str = string.Empty;
            string non_yt_str = string.Empty;
            // obj_id must not be null, or Split throws. An empty string still yields one empty ID,
            // and that ID gets classified.
            string[] temp = obj_id.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                 //判断是否为业态
                if (new YDDTCBXXBDAL().GetYTInfo(temp[i]))
                {
                    // Each ID keeps a trailing comma. For "a,b" where only a matches, yt_str is
                    // "a," and non_yt_str is "b,". A group with no IDs stays empty.
                    yt_str = yt_str + temp[i] + ",";
                }
                else
                {
                    non_yt_str = non_yt_str + temp[i] + ",";
                }
            }
            if (GCBGTZDAL.GetGCBGTZInfo(yt_str, non_yt_str) != null)
            {
                List<GCBGTZEntity> QList = new List<GCBGTZEntity>();
                QList = CommonFunction.DataTableToEntity<GCBGTZEntity>(GCBGTZDAL.GetGCBGTZInfo(yt_str, non_yt_str));
                return QList;
            }
            else
            {
                return null;
            }
        }
    }
}
