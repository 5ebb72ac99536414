/*
 * Classifies each ID in a comma-separated list with GetYTInfo and builds two comma-terminated ID
 * strings from the result. Both strings go to the same DAL's GetYDDTCBXXBInfo, and the returned
 * table is mapped to YDDTCBXXBEntity rows. One DAL instance serves both the classification and the
 * query.
 */
using CostSys.Business.Entities.REPORT;
using CostSys.Common.DAL.REPORT;
using CostSys.Common.Utility.Funtion;
using System;
using System.Collections.Generic;

namespace CostSys.Common.BLL.REPORT
{
    public class YDDTCBXXBBLL
    {
        /// <summary>
        /// 区分业态及分类科目
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<YDDTCBXXBEntity> GetYDDTCBXXBInfo(string obj_id)
        {
            YDDTCBXXBDAL YDDTCBXXBDAL = new YDDTCBXXBDAL();
            string yt_str = string.Empty;
            string non_yt_str = string.Empty;
            // A null obj_id throws here. Consecutive commas produce empty IDs, which are
            // classified like any other ID.
            string[] temp = obj_id.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                //判断是否为业态
                if (YDDTCBXXBDAL.GetYTInfo(temp[i]))
                {
                    yt_str = yt_str + temp[i] + ",";
                }
                else 
                {
                    non_yt_str = non_yt_str + temp[i] + ",";
                }
            }
            // Both strings go to the DAL even when one is empty. A null from the DAL gives null
            // here; otherwise the query runs again for the conversion.
            if (YDDTCBXXBDAL.GetYDDTCBXXBInfo(yt_str, non_yt_str) != null)
            {
                
                List<YDDTCBXXBEntity> QList = new List<YDDTCBXXBEntity>();
                QList = CommonFunction.DataTableToEntity<YDDTCBXXBEntity>(YDDTCBXXBDAL.GetYDDTCBXXBInfo(yt_str, non_yt_str));
                
                return QList;
            }
            else
            {
                return null;
            }
        }
    }
}
