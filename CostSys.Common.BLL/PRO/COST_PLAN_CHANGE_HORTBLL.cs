/*
 * Business-layer wrapper around the data-access classes for plan-change header records and their
 * flow rows. Most reads create a fresh DAL object, fetch rows and pass each through
 * DataAccessToBussiness, which also looks up the operator's login name through USERDAL; a null
 * from the DAL is returned to the caller as null. The save methods treat a GLIDE_NO of 0 as a new
 * header: they draw a sequence number first, stamp it on every flow row, insert those rows, and
 * only then insert the header. Removal deletes flow rows by header number before deleting the
 * headers, and no state is kept between calls.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using CostSys.Common.DAL.PRO;
using CostSys.Business.Entities.PRO;
using CostSys.Common.Utility.Funtion;
using System.Linq;
using CostSys.Common.DAL.BAS;
using CostSys.DataAccess.Entities.PRO;
namespace CostSys.Common.BLL.PRO
{
    /// <remarks>
    /// 与COST_PLAN_CHANGE_HORT表相关的方法类
    /// </remarks>
    public class COST_PLAN_CHANGE_HORTBLL
    {

        #region 获取COST_PLAN_CHANGE_HORT表List

        /// <remarks>
        /// 获取COST_PLAN_CHANGE_HORT表List
        /// </remarks>
        public List<COST_PLAN_CHANGE_HORTEntity> GetAllCOST_PLAN_CHANGE_HORTList()
        {
            // A null list from the DAL comes back as null rather than an empty list, so callers
            // must check for null before iterating.
            COST_PLAN_CHANGE_HORTDAL op = new COST_PLAN_CHANGE_HORTDAL();
            IList<COST_PLAN_CHANGE_HORT> List = op.GetAllCOST_PLAN_CHANGE_HORTList();
            if (List != null)
            {
                // Each row goes through DataAccessToBussiness, which makes one GetUSERByID call
                // per row to fill OPER_NAME.
                return List.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 获取COST_PLAN_CHANGE_HORT表List
        /// </summary>
        public List<COST_PLAN_CHANGE_HORTEntity> GetAllCOST_PLAN_CHANGE_HORTListByOID(int obj_id)
        {
            COST_PLAN_CHANGE_HORTDAL op = new COST_PLAN_CHANGE_HORTDAL();
            // Same conversion and null rule as the unfiltered list; the filtering by obj_id
            // happens inside the DAL.
            IList<COST_PLAN_CHANGE_HORT> List = op.GetAllCOST_PLAN_CHANGE_HORTListByOID(obj_id);
            if (List != null)
            {
                return List.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        public List<COST_PLAN_CHANGE_HORTEntity> GetAllCOST_PLAN_CHANGE_HORTListByAID(int account_id)
        {
            COST_PLAN_CHANGE_HORTDAL op = new COST_PLAN_CHANGE_HORTDAL();
            // Same pattern as the obj_id query, filtered by account_id instead.
            IList<COST_PLAN_CHANGE_HORT> List = op.GetAllCOST_PLAN_CHANGE_HORTListByAID(account_id);
            if (List != null)
            {
                return List.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        public List<COST_PLAN_CHANGE_HORTEntity2> GetCOST_PLAN_CHANGE_HORTByOID(int obj_id)
        {
            COST_PLAN_CHANGE_HORTDAL op = new COST_PLAN_CHANGE_HORTDAL();
            // The DAL query is called twice, once for the null check and once for the conversion.
            // The DataTable is turned into COST_PLAN_CHANGE_HORTEntity2 by DataTableToEntity, so
            // no operator-name lookup happens on this path.
            if (op.GetCOST_PLAN_CHANGE_HORTByOID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_PLAN_CHANGE_HORTEntity2>(op.GetCOST_PLAN_CHANGE_HORTByOID(obj_id));
            }
            else
            {
                return null;
            }
        }

        # region 通过Entity查询数据表

        /// <remarks>
        /// 该方法将通过实体类来进行数据查询,将符合条件的数据封装到一个实体类中
        /// </remarks>
        public COST_PLAN_CHANGE_HORTEntity GetCOST_PLAN_CHANGE_HORTByID(int glide_no)
        {
            COST_PLAN_CHANGE_HORTDAL op = new COST_PLAN_CHANGE_HORTDAL();
            if (op.GetCOST_PLAN_CHANGE_HORTByID(glide_no) != null)
            {
                // The lookup runs a second time here, and that second result is the one that gets
                // converted.
                return DataAccessToBussiness(op.GetCOST_PLAN_CHANGE_HORTByID(glide_no));
            }
            else
            {
                return null;
            }
        }


        #endregion

        /// <summary>
        /// Saves a header together with its flow rows. A GLIDE_NO of 0 means create and any other
        /// value means update. The return value is the header's DAL result only, and the flow
        /// results are discarded.
        /// </summary>
        public int UpdateCOST_PLAN_CHANGE_HORT(COST_PLAN_CHANGE_HORTEntity cost_plan_change_hortEntity, List<COST_PLAN_CHANGE_FLOWEntity> cost_plan_change_flowList)
        {
            COST_PLAN_CHANGE_HORTDAL cost_plan_change_hortDAL = new COST_PLAN_CHANGE_HORTDAL();
            COST_PLAN_CHANGE_FLOWBLL cost_plan_change_flowBLL = new COST_PLAN_CHANGE_FLOWBLL();
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            if (cost_plan_change_hortEntity.GLIDE_NO == 0)
            {
                // The sequence number is drawn before the loop so that each flow row can carry it
                // as HORT_GLIDE_NO. The caller's entity is changed in place, so the caller sees
                // the new number afterwards.
                cost_plan_change_hortEntity.GLIDE_NO = new COST_PLAN_CHANGE_HORTDAL().GetSequence();
                //更新HORT下面的Flow值
                foreach (var item in cost_plan_change_flowList)
                {
                    item.HORT_GLIDE_NO = cost_plan_change_hortEntity.GLIDE_NO;
                    // Flow rows are inserted before the header itself is inserted.
                    cost_plan_change_flowBLL.CreateCOST_PLAN_CHANGE_FLOW(item);
                }
                return cost_plan_change_hortDAL.CreateCOST_PLAN_CHANGE_HORT(BussinessToDataAccess(cost_plan_change_hortEntity));
            }
            else
            {
                // On update HORT_GLIDE_NO is not reassigned, so each flow keeps whatever header
                // number the caller put on it.
                foreach (var change_flowEntity in cost_plan_change_flowList)
                {
                    int count;
                    // The out count from each flow update is ignored.
                    cost_plan_change_flowBLL.UpdateCOST_PLAN_CHANGE_FLOW(change_flowEntity, out count);
                }
                return cost_plan_change_hortDAL.UpdateCOST_PLAN_CHANGE_HORT(BussinessToDataAccess(cost_plan_change_hortEntity));
            }
        }

        /// <summary>
        /// Variant that takes COST_PLAN_CHANGE_FLOW_NEWEntity items and copies four of their fields
        /// into new COST_PLAN_CHANGE_FLOWEntity objects before saving them. The create-or-update
        /// rule on GLIDE_NO is the same as in the overload above.
        /// </summary>
        public int UpdateCOST_PLAN_CHANGE_HORT_NEW(COST_PLAN_CHANGE_HORTEntity cost_plan_change_hortEntity, List<COST_PLAN_CHANGE_FLOW_NEWEntity> cost_plan_change_flowList)
        {
            COST_PLAN_CHANGE_HORTDAL cost_plan_change_hortDAL = new COST_PLAN_CHANGE_HORTDAL();
            COST_PLAN_CHANGE_FLOWBLL cost_plan_change_flowBLL = new COST_PLAN_CHANGE_FLOWBLL();
            CONTRACT_PLAN_ACCOUNTBLL cONTRACT_PLAN_ACCOUNTBLL = new CONTRACT_PLAN_ACCOUNTBLL();
            #region 创建成本计划变更审批
            if (cost_plan_change_hortEntity.GLIDE_NO == 0)
            {
                cost_plan_change_hortEntity.GLIDE_NO = new COST_PLAN_CHANGE_HORTDAL().GetSequence();
                //更新HORT下面的Flow值
                foreach (var item in cost_plan_change_flowList)
                {
                    COST_PLAN_CHANGE_FLOWEntity change_flowEntity = new COST_PLAN_CHANGE_FLOWEntity();
                    change_flowEntity.HORT_GLIDE_NO = cost_plan_change_hortEntity.GLIDE_NO;
                    // The item's ID becomes the flow's PRJ_PLAN_ID.
                    change_flowEntity.PRJ_PLAN_ID = Convert.ToInt32(item.ID);
                    change_flowEntity.OLD_PLAN_SUM = item.OLD_PLAN_SUM;
                    change_flowEntity.CHANGE_SUM = item.CHANGE_SUM;
                    cost_plan_change_flowBLL.CreateCOST_PLAN_CHANGE_FLOW(change_flowEntity);
                }
                return cost_plan_change_hortDAL.CreateCOST_PLAN_CHANGE_HORT(BussinessToDataAccess(cost_plan_change_hortEntity));
            }
            #endregion
            #region 成本计划变更审批拒绝或者删除，修改
            else
            {
                foreach (var change_flowEntity in cost_plan_change_flowList)
                {
                    int count;
                    COST_PLAN_CHANGE_FLOWEntity flowEntity = new COST_PLAN_CHANGE_FLOWEntity();
                    // Unlike the first overload, the update path builds fresh flow entities
                    // stamped with the header's GLIDE_NO. Only HORT_GLIDE_NO, PRJ_PLAN_ID,
                    // OLD_PLAN_SUM and CHANGE_SUM are set, and every other flow field keeps its
                    // default.
                    flowEntity.HORT_GLIDE_NO = cost_plan_change_hortEntity.GLIDE_NO;
                    flowEntity.PRJ_PLAN_ID = Convert.ToInt32(change_flowEntity.ID);
                    flowEntity.OLD_PLAN_SUM = change_flowEntity.OLD_PLAN_SUM;
                    flowEntity.CHANGE_SUM = change_flowEntity.CHANGE_SUM;
                    cost_plan_change_flowBLL.UpdateCOST_PLAN_CHANGE_FLOW(flowEntity, out count);
                }
                return cost_plan_change_hortDAL.UpdateCOST_PLAN_CHANGE_HORT(BussinessToDataAccess(cost_plan_change_hortEntity));
            }
            #endregion
        }

        # region 新建数据插入数据表

        /// <remarks>
        /// 该方法将向数据库中插入一条新数据
        /// </remarks>
        public int CreateCOST_PLAN_CHANGE_HORT(COST_PLAN_CHANGE_HORTEntity cost_plan_change_hortEntity)
        {
            // Always draws a new GLIDE_NO, overwriting any value the caller set. One DAL instance
            // supplies the sequence and another performs the insert.
            COST_PLAN_CHANGE_HORTDAL cost_plan_change_hortDAL = new COST_PLAN_CHANGE_HORTDAL();
            cost_plan_change_hortEntity.GLIDE_NO = new COST_PLAN_CHANGE_HORTDAL().GetSequence();
            return cost_plan_change_hortDAL.CreateCOST_PLAN_CHANGE_HORT(BussinessToDataAccess(cost_plan_change_hortEntity));
        }
        #endregion

        # region 根据ID删除多条数据

        /// <summary>
        /// Removes headers by their numbers given as strings, after first removing the flow rows
        /// tied to each number. int.Parse stops at the first non-numeric entry. For example,
        /// ["12","x"] removes the flows of 12 and then throws, leaving every header in place.
        /// </summary>
        public int RemoveCOST_PLAN_CHANGE_HORT(List<string> glide_noList)
        {
            COST_PLAN_CHANGE_FLOWDAL cost_plan_change_flowDAL = new COST_PLAN_CHANGE_FLOWDAL();
            foreach (var glide_no in glide_noList)
                cost_plan_change_flowDAL.RemoveCOST_PLAN_CHANGE_FLOWByHID(int.Parse(glide_no));
            // Returns the DAL's result for the header deletion only.
            return new COST_PLAN_CHANGE_HORTDAL().RemoveCOST_PLAN_CHANGE_HORT(glide_noList);
        }

        #endregion



        # region 数据类型转换
        /// <remarks>
        /// 该方法用于将数据层实体类类型转换为业务层实体类类型
        /// </remarks>
        private COST_PLAN_CHANGE_HORTEntity DataAccessToBussiness(COST_PLAN_CHANGE_HORT cost_plan_change_hort)
        {
            // OPER_NAME is not stored on the record; it is fetched from the user table by OPER_ID.
            COST_PLAN_CHANGE_HORTEntity cost_plan_change_hortEntity = new COST_PLAN_CHANGE_HORTEntity
            {
                GLIDE_NO = cost_plan_change_hort.GLIDE_NO,
                OBJ_ID = cost_plan_change_hort.OBJ_ID,
                TARGET_ID = cost_plan_change_hort.TARGET_ID,
                ACCOUNT_ID = cost_plan_change_hort.ACCOUNT_ID,
                REMARK = cost_plan_change_hort.REMARK,
                K2_FLAG = cost_plan_change_hort.K2_FLAG,
                K2_TIME = cost_plan_change_hort.K2_TIME,
                OPER_ID = cost_plan_change_hort.OPER_ID,
                OPER_TIME = cost_plan_change_hort.OPER_TIME,
                CHANGE_SUM = cost_plan_change_hort.CHANGE_SUM,
                CHANGE_GLIDE_NO = cost_plan_change_hort.CHANGE_GLIDE_NO,
                OPER_NAME = new USERDAL().GetUSERByID(cost_plan_change_hort.OPER_ID).LOGIN_NAME,
                CHANGE_GLIDE_DISPLAY_NO = cost_plan_change_hort.CHANGE_GLIDE_DISPLAY_NO,
                PROCESSID = cost_plan_change_hort.PROCESSID

            };

            return cost_plan_change_hortEntity;
        }

        /// <remarks>
        /// 该方法用于将业务层实体类类型转换为数据层实体类类型
        /// </remarks>
        private COST_PLAN_CHANGE_HORT BussinessToDataAccess(COST_PLAN_CHANGE_HORTEntity entity)
        {
            // Copies the 13 fields back field for field. OPER_NAME is left out because it only
            // exists on the business entity.
            COST_PLAN_CHANGE_HORT cost_plan_change_hort = new COST_PLAN_CHANGE_HORT
            {
                GLIDE_NO = entity.GLIDE_NO,
                OBJ_ID = entity.OBJ_ID,
                TARGET_ID = entity.TARGET_ID,
                ACCOUNT_ID = entity.ACCOUNT_ID,
                REMARK = entity.REMARK,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                CHANGE_SUM = entity.CHANGE_SUM,
                CHANGE_GLIDE_NO = entity.CHANGE_GLIDE_NO,
                CHANGE_GLIDE_DISPLAY_NO = entity.CHANGE_GLIDE_DISPLAY_NO,
                PROCESSID = entity.PROCESSID
            };

            return cost_plan_change_hort;
        }
        #endregion


        /// <summary>
        /// Passes the DAL's DataTable through unchanged.
        /// </summary>
        public DataTable GetCOST_PLAN_CHANGE_HORT_ECByID(int id)
        {
            COST_PLAN_CHANGE_HORTDAL cost_plan_change_hortDAL = new COST_PLAN_CHANGE_HORTDAL();
            return cost_plan_change_hortDAL.GetCOST_PLAN_CHANGE_HORT_ECByID(id);
        }

        /// <summary>
        /// Forwards the approval flag and time, both as strings, for header id.
        /// </summary>
        public int ApprovalPlanChange(int id, string k2_flag, string k2_time)
        {
            COST_PLAN_CHANGE_HORTDAL cost_plan_change_hortDAL = new COST_PLAN_CHANGE_HORTDAL();
            return cost_plan_change_hortDAL.ApprovalPlanChange(id, k2_flag, k2_time);
        }

        /// <summary>
        /// Same as the three-argument overload, but also passes flowId on to the DAL.
        /// </summary>
        public int ApprovalPlanChange(int id, string k2_flag, string k2_time,string flowId)
        {
            COST_PLAN_CHANGE_HORTDAL cost_plan_change_hortDAL = new COST_PLAN_CHANGE_HORTDAL();
            return cost_plan_change_hortDAL.ApprovalPlanChange(id, k2_flag, k2_time,flowId);
        }
    }
}
