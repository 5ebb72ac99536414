/*
 * Uses the same split as YDDTCBXXBBLL, but builds a new YDDTCBXXBDAL for each ID to make the test.
 * The query itself goes to YDMBCBXXBDAL.GetYDMBCBXXBInfo, and its table is mapped to
 * YDMBCBXXBEntity rows.
 */
using CostSys.Business.Entities.REPORT;
using CostSys.Common.DAL.REPORT;
using CostSys.Common.Utility.Funtion;
using System;
using System.Collections.Generic;

namespace CostSys.Common.BLL.REPORT
{
    public class YDMBCBXXBBLL
    {
        /// <summary>
        /// 区分业态及分类科目
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<YDMBCBXXBEntity> GetYDMBCBXXBInfo(string obj_id)
        {
            YDMBCBXXBDAL YDMBCBXXBDAL = new YDMBCBXXBDAL();
            string yt_str = string.Empty;
            string non_yt_str = string.Empty;
            string[] temp = obj_id.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                //判断是否为业态
                if (new YDDTCBXXBDAL().GetYTInfo(temp[i]))
                {
                    // Each ID keeps a trailing comma, and duplicates are kept. Input "x,y,x" with
                    // only x matching gives yt_str "x,x," and non_yt_str "y,".
                    yt_str = yt_str + temp[i] + ",";
                }
                else
                {
                    non_yt_str = non_yt_str + temp[i] + ",";
                }
            }
            if (YDMBCBXXBDAL.GetYDMBCBXXBInfo(yt_str, non_yt_str) != null)
            {
                List<YDMBCBXXBEntity> QList = new List<YDMBCBXXBEntity>();
                QList = CommonFunction.DataTableToEntity<YDMBCBXXBEntity>(YDMBCBXXBDAL.GetYDMBCBXXBInfo(yt_str, non_yt_str));
                return QList;
            }
            else
            {
                // Returns null when the DAL gives no table. Otherwise the query runs twice, once
                // for the test and once for the conversion.
                return null;
            }
        }
    }
}
