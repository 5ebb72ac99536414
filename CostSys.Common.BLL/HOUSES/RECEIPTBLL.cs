/*
 * Serves receipt reads and writes for houses, converting data-access tables into receipt entities.
 * A null table from the data-access layer yields null. Creating a single receipt first loads the
 * house's sign record and passes it along. The batch create hands the list straight to the
 * data-access layer with no sign lookup.
 */
using System.Collections.Generic;
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.DAL.HOUSES;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.BAS;
using System.Linq;
using System.Data;

namespace CostSys.Common.BLL.HOUSES
{
    public class RECEIPTBLL
    {
        /// <summary>
        /// Looks up receipts by house ID, running the query twice: once for the null test and once
        /// for the conversion.
        /// </summary>
        public List<RECEIPTEntity> GetPRICEByID(int houses_id)
        {
            RECEIPTDAL dal = new RECEIPTDAL();

            if (dal.GetReceiptByHOUSES_ID(houses_id) != null)
            {
                return CommonFunction.DataTableToEntity<RECEIPTEntity>(dal.GetReceiptByHOUSES_ID(houses_id));
            }
            else
            {
                return null;
            }
        }
        public List<RECEIPTEntity_TZ> GETRECEIPTLIST(string obj_id,string balcony_id,string room_no)
        {
            RECEIPTDAL dal = new RECEIPTDAL();
            DataTable dt = dal.GETRECEIPTLIST(obj_id,balcony_id,room_no);
            if (dt!= null)
            {
                return CommonFunction.DataTableToEntity<RECEIPTEntity_TZ>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 创建签约价格版本情报
        /// </summary>
        public int CreateRECEIPT(RECEIPTEntity model)
        {
            SIGNDAL signDal = new SIGNDAL();
            // FirstOrDefault keeps only the first sign row, so signEntity is null when the house
            // has no sign rows.
            SIGNEntity signEntity = CommonFunction.DataTableToEntity<SIGNEntity>(signDal.GetSIGNByHOUSES_ID(model.HOUSES_ID)).FirstOrDefault();

            RECEIPTDAL dal = new RECEIPTDAL();
            return dal.CreateRECEIPT(model, signEntity);
        }

        /// <summary>
        /// 批量创建签约价格版本情报
        /// </summary>
        public int CreateRECEIPT_lst(List<RECEIPTEntity> model)
        {
            RECEIPTDAL dal = new RECEIPTDAL();
            return dal.CreateRECEIPT_lst(model);
        }
    }
}
