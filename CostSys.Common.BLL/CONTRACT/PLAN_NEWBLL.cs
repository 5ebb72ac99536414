/*
 * Business-layer pass-through for contract plan data: each method creates its own PLAN_NEWDAL,
 * forwards its arguments unchanged and returns the result, converting rows to PLANEntity3 objects
 * only in GetHTPlanByCID.
 */
using System.Collections.Generic;
using System.Data;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.CONTRACT
{
    public class PLAN_NEWBLL
    {
        /// <summary>
        /// 根据合约ID得到PLAN列表
        /// </summary>
        /// <param name="contract_id">合约ID</param>
        /// <returns>PLAN列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity3> GetHTPlanByCID(int contract_id, string source_flag, int obj_id)
        {
            // A fresh data-access object is made on every call, so these methods share no state
            // and can be called in any order.
            CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL planDal = new CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL();
            DataTable plans_YT = planDal.GetHTPlanByCID(contract_id, source_flag, obj_id);  //合约规划台账一体化

            // The DataTableToEntity extension turns the table's rows into a list of PLANEntity3,
            // while GetHTPlanECByCID returns its table as is.
            return plans_YT.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PLANEntity3>();

        }

        /// <summary>
        /// 根据合约ID得到PLAN列表
        /// </summary>
        /// <param name="contract_id">合约ID</param>
        /// <returns>PLAN列表</returns>
        public DataTable GetHTPlanECByCID(int contract_id, string source_flag, int obj_id)
        {
            CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL planDal = new CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL();
            DataTable plans_YT = planDal.GetHTPlanECByCID(contract_id, source_flag, obj_id);  //合约规划台账一体化

            return plans_YT;

        }

        /// <summary>
        /// Unlike the readers, the contract ID arrives here as a string, and the DAL's integer
        /// result is returned unchanged.
        /// </summary>
        public int SavePLAN(string contract_id, List<CostSys.Business.Entities.CONTRACT.NEW_PLANEntity> list, int obj_id)
        {
            CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL planDal = new CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL();


            return planDal.SavePLAN(contract_id, list, obj_id);
        }

        public DataTable GetPLAN_K2ByID(int id, string obj_id)
        {
            CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL planDal = new CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL();
            DataTable plan = planDal.GetPLAN_K2ByID(id, obj_id);

            // A null table from the data layer is handed back as null, so callers need their own
            // null check.
            if (plan != null)
                return plan;
            else
                return null;
        }

        public DataTable GetPLAN_ECByID(int id, string obj_id)
        {
            CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL planDal = new CostSys.Common.DAL.CONTRACT.PLAN_NEWDAL();
            DataTable plan = planDal.GetPLAN_ECByID(id, obj_id);

            if (plan != null)
                return plan;
            else
                return null;
        }
    }
}
