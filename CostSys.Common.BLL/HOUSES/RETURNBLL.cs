/*
 * Reads and writes return records for houses through RETURNDAL, creating a new instance on every
 * call. Lookups either convert tables into return entities or pass the tables through. A null list
 * table yields null. The create method and both approval methods forward their arguments to the
 * data-access layer unchanged.
 */
using System.Collections.Generic;
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.DAL.HOUSES;
using CostSys.Common.Utility.Funtion;
using System.Linq;
using System.Data;

namespace CostSys.Common.BLL.HOUSES
{
    public class RETURNBLL
    {
        public RETURNEntity GetRETURNInfoByHouses_ID(int houses_id)
        {
            RETURNDAL dal = new RETURNDAL();
            // Only the first matching row is kept. With no rows the result is the type's default
            // value, so callers must allow for it.
            RETURNEntity entity = CommonFunction.DataTableToEntity<RETURNEntity>(dal.GetRETURNByHOUSES_ID(houses_id)).FirstOrDefault();

            return entity;

        }
        public DataTable GetRETURN_ECByHOUSES_ID(int houses_id)
        {
            RETURNDAL dal = new RETURNDAL();
            return dal.GetRETURN_ECByHOUSES_ID(houses_id);
        }

        public List<RETURNEntity_TZ> GETRETURNLIST(string obj_id,string balcony_id,string room_no)
        {
            RETURNDAL dal = new RETURNDAL();
            // Unlike the price reads, the table is fetched once and reused for both the null test
            // and the conversion.
            DataTable dt = dal.GETRETURNLIST(obj_id, balcony_id,room_no);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<RETURNEntity_TZ>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 创建退订价格版本情报
        /// </summary>
        public int CreateRETURN(RETURNEntity model)
        {
            //1.退订表插入数据
            RETURNDAL dal = new RETURNDAL();
            return dal.CreateRETURN(model);
        }
        /// <summary>
        /// 更新退订价格版本情报
        /// </summary>
        public int ApprovalRETURNByID(int id, string k2_flag,string k2_time)
        {
            RETURNDAL dal = new RETURNDAL();

            return dal.ApprovalRETURNByID(id, k2_flag, k2_time);
        }



        /// <summary>
        /// 更新退订价格版本情报
        /// </summary>
        public int ApprovalRETURNByID2(int id, string k2_flag,string k2_time)
        {
            RETURNDAL dal = new RETURNDAL();

            return dal.ApprovalRETURNByID2(id, k2_flag, k2_time);


        }
    }
}
