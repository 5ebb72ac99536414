/*
 * Wraps the price data-access calls for houses. It turns their DataTables into lists of price and
 * price-detail entities, or passes the tables through unchanged. Each method builds its own
 * PRICEDAL, so no state is kept between calls. The read methods return null whenever the
 * data-access call returns null. Creating a price first resolves each detail row's house ID from
 * its house name within the given object, and only then hands the header and details to the import
 * call.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.DAL.HOUSES;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.HOUSES
{
    public class PRICEBLL
    {
        public DataTable GetPRICEByID_DT(int price_id)
        {
            PRICEDAL dal = new PRICEDAL();

            // The lookup runs twice: once for this null test and again for the table that is
            // returned.
            if (dal.GetPRICEByID(price_id) != null)
            {
                return dal.GetPRICEByID(price_id);
            }
            else
            {
                return null;
            }
        }
        public List<PRICEEntity> GetPRICEByID(int price_id)
        {
            PRICEDAL dal = new PRICEDAL();

            if (dal.GetPRICEByID(price_id) != null)
            {
                return CommonFunction.DataTableToEntity<PRICEEntity>(dal.GetPRICEByID(price_id));
            }
            else
            {
                return null;
            }
        }
        public DataTable GetPRICEECByID(int price_id)
        {
            PRICEDAL dal = new PRICEDAL();
            return dal.GetPRICEECByID(price_id);
        }

        public List<PRICE_DETAILEntity> GetPRICEByHOUSES_ID(int houses_id)
        {
            PRICEDAL dal = new PRICEDAL();

            if (dal.GetPRICEByHOUSES_ID(houses_id) != null)
            {
                return CommonFunction.DataTableToEntity<PRICE_DETAILEntity>(dal.GetPRICEByHOUSES_ID(houses_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// The filters are passed straight to the data-access query. A null table gives null rather
        /// than an empty list, so callers must check for null.
        /// </summary>
        public List<PRICEEntity> GetPRICEList(int obj_id, string price_name, string price_type)
        {
            PRICEDAL dal = new PRICEDAL();

            if (dal.GetPRICEList(obj_id, price_name, price_type) != null)
            {
                return CommonFunction.DataTableToEntity<PRICEEntity>(dal.GetPRICEList(obj_id, price_name, price_type));
            }
            else
            {
                return null;
            }
        }
        public List<PRICE_DETAILEntity> GetPRICE_DETAILByID(int price_id)
        {
            PRICEDAL dal = new PRICEDAL();

            if (dal.GetPRICE_DETAILByID(price_id) != null)
            {
                return CommonFunction.DataTableToEntity<PRICE_DETAILEntity>(dal.GetPRICE_DETAILByID(price_id));
            }
            else
            {
                return null;
            }
        }
        public DataTable GetPRICE_DETAILECByID(int price_id)
        {
            PRICEDAL dal = new PRICEDAL();
            return dal.GetPRICE_DETAILECByID(price_id);
        }

        /// <summary>
        /// 删除价格版本情报
        /// </summary>
        public int RemovePRICE(int price_id)
        {
            return new PRICEDAL().DeletePrice(price_id);
        }

        /// <summary>
        /// 创建价格版本情报
        /// </summary>
        public int CreatePRICE(PRICEEntity model, List<PRICE_DETAILEntity> list, string obj_id)
        {
            PRICEDAL dal = new PRICEDAL();
            try
            {
                // Any failure here returns -1 before anything is imported, for example a null list
                // or a name with no matching house, which makes First throw. Details resolved
                // before the failure keep the HOUSES_ID they were given.
                foreach (PRICE_DETAILEntity PRICE_DETAILModel in list)
                {
                    PRICE_DETAILModel.HOUSES_ID = new HOUSESBLL().GetHOUSESByNAME(PRICE_DETAILModel.HOUSES_NAME, obj_id).First().HOUSES_ID;
                }
            }
            catch (System.Exception)
            {
                return -1;
            }
            // This call sits outside the try, so exceptions from the import reach the caller
            // instead of becoming -1.
            return dal.ImportPrice(model, list);
        }

        /// <summary>
        /// 更新价格版本情报
        /// </summary>
        public int ApprovalPRICEByID(int id,string k2_flag,string k2_time)
        {
            PRICEDAL dal = new PRICEDAL();

            return dal.ApprovalPRICEByID(id, k2_flag, k2_time);
        }
    }
}
