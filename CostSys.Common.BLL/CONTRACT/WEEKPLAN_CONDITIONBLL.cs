/*
 * Serves a week plan's condition records and their detail rows through one DAL. Reads come back as
 * DataTables and are mapped to entity lists by DataTableToEntity, while removal and saving go
 * straight to the DAL and return its int result.
 */
using System.Collections.Generic;
using System.Data;

using CostSys.Business.Entities.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility.Funtion;
namespace CostSys.Common.BLL.CONTRACT
{
   public  class WEEKPLAN_CONDITIONBLL
    {
        /// <summary>
        /// Created once with the BLL and shared by every method, so all calls on one instance use
        /// the same DAL object.
        /// </summary>
        private WEEKPLAN_CONDITIONDAL dal = new WEEKPLAN_CONDITIONDAL();
        /// <summary>
        /// 获取一般条件表
        /// </summary>
        /// <param name="obj_id"></param>
        public List<WEEKPLAN_CONDITIONEntity> GetWEEKPLAN_CONDITIONLst(int obj_id)
        {
            DataTable dt= dal.GetWEEKPLAN_CONDITIONLst(obj_id);
            // A null table yields null rather than an empty list, so callers must check for null
            // before iterating.
            if (dt != null)
            {
                return dt.DataTableToEntity<WEEKPLAN_CONDITIONEntity>();
            }
            else
            {
                return null;
            }
           
        }
        public int RemoveWEEKPLAN_CONDITION(string id)
        {
            return dal.RemoveWEEKPLAN_CONDITION(id);
        }

        public List<WEEKPLAN_CONDITION_DETAILEntity> getWEEKPLAN_CONDITION_DETAILByID(string id)
        {
            DataTable dt = dal.getWEEKPLAN_CONDITION_DETAILByID(id);
            if (dt != null)
            {
                return dt.DataTableToEntity<WEEKPLAN_CONDITION_DETAILEntity>();
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// The header entity and its detail list reach the DAL together in one call; how they are
        /// written is decided there.
        /// </summary>
        public int SaveWEEKPLAN_CONDITION(WEEKPLAN_CONDITIONEntity entity, List<WEEKPLAN_CONDITION_DETAILEntity> mxList)
        {
            return dal.SaveWEEKPLAN_CONDITION(entity, mxList);
        }




        /// <summary>
        /// 获取一般条件表到列item表
        /// </summary>
        /// <param name="obj_id"></param>
        public List<WEEKPLAN_CONDITION_DETAILEntity> GetWEEKPLAN_CONDITIONByOBJID(int obj_id)
        {
            // Keyed by the object id, this follows the same null-or-mapped rule but maps rows to
            // detail entities.
            DataTable dt = dal.GetWEEKPLAN_CONDITIONByOBJID(obj_id);
            if (dt != null)
            {
                return dt.DataTableToEntity<WEEKPLAN_CONDITION_DETAILEntity>();
            }
            else
            {
                return null;
            }

        }

      
    }
}
