/*
 * Business-layer access to cost plan change flow records, where each method builds a fresh
 * COST_PLAN_CHANGE_FLOWDAL and forwards to it. Single rows and full lists are converted by
 * DataAccessToBussiness. Lookups by hort_glide_no, or by plan and object, return DataTables that
 * CommonFunction.DataTableToEntity maps into COST_PLAN_CHANGE_FLOWEntity2 or
 * COST_PLAN_CHANGE_FLOW_NEWEntity lists, and one method returns its DataTable as is. Saves choose
 * insert or update from GLIDE_NO and draw new keys from the DAL sequence. Nothing is held between
 * calls.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using System.Data;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.PRO;

namespace CostSys.Common.BLL.PRO
{
    /// <summary>
    /// 名　　称: COST_PLAN_CHANGE_FLOW业务逻辑类
    /// 功能说明: 提供COST_PLAN_CHANGE_FLOW的业务逻辑操作功能
    /// 属性说明: 无
    /// 方法说明: GetAllCOST_PLAN_CHANGE_FLOWList   获取所有COST_PLAN_CHANGE_FLOW列表
    ///         GetCOST_PLAN_CHANGE_FLOWByID        ID获取COST_PLAN_CHANGE_FLOW
    ///         UpdateCOST_PLAN_CHANGE_FLOW         根据COST_PLAN_CHANGE_FLOW信息更新COST_PLAN_CHANGE_FLOW
    ///         CreateCOST_PLAN_CHANGE_FLOW         创建COST_PLAN_CHANGE_FLOW
    ///         RemoveCOST_PLAN_CHANGE_FLOW         移除ID在glide_noList中的COST_PLAN_CHANGE_FLOW
    /// </summary>
    public class COST_PLAN_CHANGE_FLOWBLL
    {

        /// <summary>
        /// 获取所有投资调整流程列表
        /// </summary>
        public List<COST_PLAN_CHANGE_FLOWEntity> GetAllCOST_PLAN_CHANGE_FLOWList()
        {
            // A null list from the DAL stays null, and an empty list stays empty.
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            IList<COST_PLAN_CHANGE_FLOW> cost_plan_change_flowList;
            cost_plan_change_flowList = cost_plan_change_flowDAL.GetAllCOST_PLAN_CHANGE_FLOWList();
            if (cost_plan_change_flowList != null)
            {
                // Each row goes through DataAccessToBussiness, which copies its five fields and
                // makes no further lookups.
                return cost_plan_change_flowList.Select(item => DataAccessToBussiness(item)).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据编号获取投资调整流程
        /// </summary>
        public COST_PLAN_CHANGE_FLOWEntity GetCOST_PLAN_CHANGE_FLOWByID(int glide_no)
        {
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            // The DAL is called once for the null test and again for the row that is converted; a
            // missing record gives null.
            if (cost_plan_change_flowDAL.GetCOST_PLAN_CHANGE_FLOWByID(glide_no) != null)
            {
                return DataAccessToBussiness(cost_plan_change_flowDAL.GetCOST_PLAN_CHANGE_FLOWByID(glide_no));
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据业务流编号获取投资计划
        /// </summary>
        public List<COST_PLAN_CHANGE_FLOWEntity2> GetCOST_PLAN_CHANGE_FLOWByOID(int hort_glide_no)
        {
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            // hort_glide_no selects the rows, and the resulting DataTable is mapped to
            // COST_PLAN_CHANGE_FLOWEntity2 only when it is non-null.
            if (cost_plan_change_flowDAL.GetCOST_PLAN_CHANGE_FLOWByOID(hort_glide_no) != null)
            {
                return CommonFunction.DataTableToEntity<COST_PLAN_CHANGE_FLOWEntity2>(cost_plan_change_flowDAL.GetCOST_PLAN_CHANGE_FLOWByOID(hort_glide_no));
            }
            else
            {
                return null;
            }
        }






        /// <summary>
        /// 根据业务流编号获取投资调整
        /// </summary>
        public List<COST_PLAN_CHANGE_FLOW_NEWEntity> GetCOST_PLAN_CHANGE_FLOW_NEWByID(int hort_glide_no)
        {
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            // Same hort_glide_no key, but the rows are mapped to COST_PLAN_CHANGE_FLOW_NEWEntity.
            if (cost_plan_change_flowDAL.GetCOST_PLAN_CHANGE_FLOW_NEWByID(hort_glide_no) != null)
            {
                return CommonFunction.DataTableToEntity<COST_PLAN_CHANGE_FLOW_NEWEntity>(cost_plan_change_flowDAL.GetCOST_PLAN_CHANGE_FLOW_NEWByID(hort_glide_no));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据业务流编号获取投资调整
        /// </summary>
        public DataTable GetCOST_PLAN_CHANGE_FLOW_NEWECByID(int hort_glide_no)
        {
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            // The DataTable is returned unmapped, so callers read its columns directly and receive
            // whatever the DAL returns, including null.
            return cost_plan_change_flowDAL.GetCOST_PLAN_CHANGE_FLOW_NEWECByID(hort_glide_no);
        }

        /// <summary>
        /// 根据投资计划编号和对象编号获取投资调整
        /// </summary>
        public List<COST_PLAN_CHANGE_FLOW_NEWEntity> GetCOST_PLAN_CHANGE_FLOW_NEWByPID(int plan_id, int obj_id)
        {
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            // Keyed on plan_id and obj_id, in that argument order, and mapped like
            // GetCOST_PLAN_CHANGE_FLOW_NEWByID.
            if (cost_plan_change_flowDAL.GetCOST_PLAN_CHANGE_FLOW_NEWByPID(plan_id, obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_PLAN_CHANGE_FLOW_NEWEntity>(cost_plan_change_flowDAL.GetCOST_PLAN_CHANGE_FLOW_NEWByPID(plan_id, obj_id));
            }
            else
            {
                return null;
            }
        }





        /// <summary>
        /// 当GLIDE_NO不为0时，表示更新投资调整流程；当GLIDE_NO为0时，表示新建投资调整流程
        /// </summary>
        /// <param name="cost_plan_change_flowEntity"></param>
        /// <returns>大于0的数表示成功，小于0表示失败，=0表示无变化</returns>
        public int UpdateCOST_PLAN_CHANGE_FLOW(COST_PLAN_CHANGE_FLOWEntity cost_plan_change_flowEntity, out int id)
        {

            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            // A GLIDE_NO of 0 means insert: the new sequence value is written back into the
            // caller's entity and returned through id.
            if (cost_plan_change_flowEntity.GLIDE_NO == 0)
            {
                cost_plan_change_flowEntity.GLIDE_NO = new COST_PLAN_CHANGE_FLOWDAL().GetSequence();
                id = cost_plan_change_flowEntity.GLIDE_NO;
                //新增
                return cost_plan_change_flowDAL.CreateCOST_PLAN_CHANGE_FLOW(BussinessToDataAccess(cost_plan_change_flowEntity));
            }
            else
            {
                // For an update, id repeats the caller's existing key.
                id = cost_plan_change_flowEntity.GLIDE_NO;
                //修改
                return cost_plan_change_flowDAL.UpdateCOST_PLAN_CHANGE_FLOW(BussinessToDataAccess(cost_plan_change_flowEntity));
            }
        }

        /// <summary>
        /// 创建COST_PLAN_CHANGE_FLOW
        /// </summary>
        public int CreateCOST_PLAN_CHANGE_FLOW(COST_PLAN_CHANGE_FLOWEntity cost_plan_change_flowEntity)
        {
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            // Any GLIDE_NO already set on the entity is replaced, so this always inserts under a
            // new key.
            cost_plan_change_flowEntity.GLIDE_NO = new COST_PLAN_CHANGE_FLOWDAL().GetSequence();
            return cost_plan_change_flowDAL.CreateCOST_PLAN_CHANGE_FLOW(BussinessToDataAccess(cost_plan_change_flowEntity));
        }

        /// <summary>
        /// 移除编号在glide_noList中的COST_PLAN_CHANGE_FLOW
        /// </summary>
        public int RemoveCOST_PLAN_CHANGE_FLOW(List<string> glide_noList)
        {
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            // The keys are passed as strings exactly as supplied.
            return cost_plan_change_flowDAL.RemoveCOST_PLAN_CHANGE_FLOW(glide_noList);
        }

        /// <summary>
        /// 从COST_PLAN_CHANGE_FLOW转换成BussinessEntity
        /// </summary>
        /// <param name="cost_plan_change_flow"></param>
        /// <returns></returns>
        private COST_PLAN_CHANGE_FLOWEntity DataAccessToBussiness(COST_PLAN_CHANGE_FLOW cost_plan_change_flow)
        {
            // Copies GLIDE_NO, HORT_GLIDE_NO, PRJ_PLAN_ID, OLD_PLAN_SUM and CHANGE_SUM one to one.
            COST_PLAN_CHANGE_FLOWEntity entity = new COST_PLAN_CHANGE_FLOWEntity
            {
                GLIDE_NO = cost_plan_change_flow.GLIDE_NO,
                HORT_GLIDE_NO = cost_plan_change_flow.HORT_GLIDE_NO,
                PRJ_PLAN_ID = cost_plan_change_flow.PRJ_PLAN_ID,
                OLD_PLAN_SUM = cost_plan_change_flow.OLD_PLAN_SUM,
                CHANGE_SUM = cost_plan_change_flow.CHANGE_SUM
            };
            return entity;

        }


        /// <summary>
        /// 从BussinessEntity转换成COST_PLAN_CHANGE_FLOW
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private COST_PLAN_CHANGE_FLOW BussinessToDataAccess(COST_PLAN_CHANGE_FLOWEntity entity)
        {
            // Mirrors DataAccessToBussiness field for field, so a round trip keeps all five
            // values.
            COST_PLAN_CHANGE_FLOW modelInfo = new COST_PLAN_CHANGE_FLOW
            {
                GLIDE_NO = entity.GLIDE_NO,
                HORT_GLIDE_NO = entity.HORT_GLIDE_NO,
                PRJ_PLAN_ID = entity.PRJ_PLAN_ID,
                OLD_PLAN_SUM = entity.OLD_PLAN_SUM,
                CHANGE_SUM = entity.CHANGE_SUM
            };

            return modelInfo;
        }

    }
}
