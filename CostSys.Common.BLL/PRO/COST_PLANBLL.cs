/*
 * Business-layer access to cost plan records: each public method creates a fresh COST_PLANDAL,
 * forwards its arguments, and returns the result either unchanged or converted. Row lookups go
 * through DataAccessToBussiness, which also fetches the operator's login name for each record.
 * DataTable lookups go through CommonFunction.DataTableToEntity into COST_PLANEntity2 or
 * COST_PLANEntity3 lists. Writes go the other way through BussinessToDataAccess, and new records
 * get their GLIDE_NO from the DAL sequence before insert. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using System.Data;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.PRO;
using CostSys.Common.BLL.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;

namespace CostSys.Common.BLL.PRO
{
    /// <summary>
    /// 名　　称: COST_PLAN业务逻辑类
    /// 功能说明: 提供COST_PLAN的业务逻辑操作功能
    /// 属性说明: 无
    /// 方法说明: GetAllCOST_PLANList   获取所有COST_PLAN列表
    ///         GetCOST_PLANByID        根据ID获取COST_PLAN
    ///         UpdateCOST_PLAN         根据COST_PLAN信息更新COST_PLAN
    ///         CreateCOST_PLAN         创建COST_PLAN
    ///         RemoveCOST_PLAN         移除ID在glide_noList中的COST_PLAN
    /// </summary>
    public class COST_PLANBLL
    {

        /// <summary>
        /// 获取所有投资计划列表
        /// </summary>
        public List<COST_PLANEntity> GetAllCOST_PLANList()
        {
            // A null list from the DAL comes back as null, while an empty list comes back as an
            // empty list, so callers have to handle both cases.
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            IList<COST_PLAN> cost_planList;
            cost_planList = cost_planDAL.GetAllCOST_PLANList();
            if (cost_planList != null)
            {
                // Each item triggers one user lookup inside DataAccessToBussiness to fill
                // OPER_NAME, so a list of 50 plans makes 50 extra lookups.
                return cost_planList.Select(item => DataAccessToBussiness(item)).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据对象编号获取投资计划列表
        /// </summary>
        public List<COST_PLANEntity> GetCOST_PLANByOID(int obj_id)
        {
            // Same mapping and null handling as GetAllCOST_PLANList; only the DAL query, which
            // receives obj_id, differs.
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            IList<COST_PLAN> cost_planList;
            cost_planList = cost_planDAL.GetCOST_PLANByOID(obj_id);
            if (cost_planList != null)
            {
                return cost_planList.Select(item => DataAccessToBussiness(item)).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据对象编号获取投资计划列表
        /// </summary>
        public List<COST_PLANEntity> GetCOST_PLANByOID2(int obj_id)
        {
            // Identical to GetCOST_PLANByOID except that it calls the DAL's GetCOST_PLANByOID2
            // query.
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            IList<COST_PLAN> cost_planList;
            cost_planList = cost_planDAL.GetCOST_PLANByOID2(obj_id);
            if (cost_planList != null)
            {
                return cost_planList.Select(item => DataAccessToBussiness(item)).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据投资计划编号获取投资计划
        /// </summary>
        public COST_PLANEntity GetCOST_PLANByID(int glide_no)
        {
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            // The DAL lookup is called twice, once for the null test and again for the row that is
            // converted, so a missing record returns null instead of reaching the conversion.
            if (cost_planDAL.GetCOST_PLANByID(glide_no) != null)
            {
                return DataAccessToBussiness(cost_planDAL.GetCOST_PLANByID(glide_no));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据对象id和计划id编号获取投资计划
        /// </summary>
        public COST_PLANEntity GetCOST_PLANByOPID(int obj_id, int plan_id)
        {
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            // Same two-call pattern as GetCOST_PLANByID, keyed on both obj_id and plan_id.
            if (cost_planDAL.GetCOST_PLANByOPID(obj_id, plan_id) != null)
            {
                return DataAccessToBussiness(cost_planDAL.GetCOST_PLANByOPID(obj_id, plan_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据投资计划编号获取科目和预投资额
        /// </summary>
        public List<COST_PLANEntity2> GetCOST_PLANByTID(int obj_id, int account_id, int target_id)
        {
            COST_PLANDAL dal = new COST_PLANDAL();
            // The DataTable from the DAL is turned into a list of COST_PLANEntity2 by
            // CommonFunction.DataTableToEntity; a null table gives null.
            if (dal.GetCOST_PLANByTID(obj_id, account_id, target_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_PLANEntity2>(dal.GetCOST_PLANByTID(obj_id, account_id, target_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据投资计划编号获取科目和预投资额
        /// </summary>
        public List<COST_PLANEntity2> GetCOST_PLANByTID(int obj_id, int account_id, int target_id, int yt_id)
        {
            COST_PLANDAL dal = new COST_PLANDAL();
            // This overload also passes yt_id to the DAL and otherwise behaves like the
            // three-argument version.
            if (dal.GetCOST_PLANByTID(obj_id, account_id, target_id, yt_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_PLANEntity2>(dal.GetCOST_PLANByTID(obj_id, account_id, target_id, yt_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据项目编号和科目编号获取科目和预投资额
        /// </summary>
        public List<COST_PLANEntity3> GetCOST_PLANByOAID(int obj_id,int account_id)
        {
            COST_PLANDAL dal = new COST_PLANDAL();
            // Returns COST_PLANEntity3 rather than COST_PLANEntity2, with the same null handling.
            if (dal.GetCOST_PLANByOAID(obj_id, account_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_PLANEntity3>(dal.GetCOST_PLANByOAID(obj_id, account_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合同编号获取科目和预投资额
        /// </summary>
        public List<COST_PLANEntity3> GetCOST_PLANByCID(int contract_id)
        {
            COST_PLANDAL dal = new COST_PLANDAL();
            // Keyed on contract_id alone and mapped to COST_PLANEntity3 like GetCOST_PLANByOAID.
            if (dal.GetCOST_PLANByCID(contract_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_PLANEntity3>(dal.GetCOST_PLANByCID(contract_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 对投资计划进行拆分
        /// </summary>
        public int SplitCOST_PLANByGC(int glide_no, double curr_plan_sum)
        {
            COST_PLANDAL dal = new COST_PLANDAL();
            // The split and its result code come entirely from the DAL, and curr_plan_sum is
            // passed through unchanged.
            return dal.SplitCOST_PLANByGC(glide_no, curr_plan_sum);
        }

        /// <summary>
        /// 对投资计划进行回退
        /// </summary>
        public int BackCOST_PLANByGC(int glide_no, double curr_plan_sum)
        {
            COST_PLANDAL dal = new COST_PLANDAL();
            // Takes the same arguments as SplitCOST_PLANByGC and forwards them to the DAL's back
            // operation.
            return dal.BackCOST_PLANByGC(glide_no, curr_plan_sum);
        }

        /// <summary>
        /// 当GLIDE_NO不为0时，表示更新投资计划；当GLIDE_NO为0时，表示新建投资计划
        /// </summary>
        /// <param name="cost_planEntity"></param>
        /// <returns>大于0的数表示成功，小于0表示失败，=0表示无变化</returns>
        public int UpdateCOST_PLAN(COST_PLANEntity cost_planEntity, out int id)
        {
            
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            // A GLIDE_NO of 0 marks a new record: a sequence number is fetched and written into
            // the caller's entity, so after the call both the entity and id hold the new key.
            if (cost_planEntity.GLIDE_NO == 0)
            {
                cost_planEntity.GLIDE_NO = new COST_PLANDAL().GetSequence();
                id = cost_planEntity.GLIDE_NO;
                //新增
                return cost_planDAL.CreateCOST_PLAN(BussinessToDataAccess(cost_planEntity));
            }
            else
            {
                // For an existing record, id just echoes the key the caller supplied.
                id = cost_planEntity.GLIDE_NO;
                //修改
                return cost_planDAL.UpdateCOST_PLAN(BussinessToDataAccess(cost_planEntity));
            }
        }

        /// <summary>
        /// 审批时更新状态
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns>大于0的数表示成功，小于0表示失败，=0表示无变化</returns>
        public int UpdateCOST_PLANByID(int obj_id)
        {
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            // obj_id is passed straight to the DAL, which performs the status update on approval.
            return cost_planDAL.UpdateCOST_PLANByID(obj_id);
        }

        /// <summary>
        /// 别的模块审批时更新预投资计划投资完成额度
        /// </summary>
        /// <param name="yt_id"></param>
        /// <returns>大于0的数表示成功，小于0表示失败，=0表示无变化</returns>
        public int UpdateCOST_PLANByYT_ID(int yt_id, double change_active, double change_use, double change_yg_sum, double active_sum)
        {
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            return cost_planDAL.UpdateCOST_PLANByYT_ID(yt_id, change_active, change_use, change_yg_sum, active_sum);
        }


        /// <summary>
        /// 创建投资计划
        /// </summary>
        public void CreateCost_planByOID(int obj_id, int oper_id, ref string ErrMsg)
        {
            YT_ACCOUNTBLL yt_accountBLL = new YT_ACCOUNTBLL();
            // The YT_ACCOUNT entries for obj_id are loaded first and handed to the DAL together
            // with oper_id; problems are reported through ErrMsg, since the method returns
            // nothing.
            List<YT_ACCOUNTEntity> yt_accountEntityList=yt_accountBLL.GetYT_ACCOUNTListByOID(obj_id);
            COST_PLANDAL dal = new COST_PLANDAL();
            dal.CreateCost_planByOID(obj_id,yt_accountEntityList,oper_id,ref ErrMsg);
        }

        /// <summary>
        /// 创建COST_PLAN
        /// </summary>
        public int CreateCOST_PLAN(COST_PLANEntity cost_planEntity)
        {
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            // Any GLIDE_NO already on the entity is overwritten with a fresh sequence value,
            // unlike UpdateCOST_PLAN, which keeps a nonzero key.
            cost_planEntity.GLIDE_NO = new COST_PLANDAL().GetSequence();
            return cost_planDAL.CreateCOST_PLAN(BussinessToDataAccess(cost_planEntity));
        }

        /// <summary>
        /// 移除编号在glide_noList中的COST_PLAN
        /// </summary>
        public int RemoveCOST_PLAN(List<string> glide_noList)
        {
            COST_PLANDAL cost_planDAL = new COST_PLANDAL();
            // The keys arrive as strings and go to the DAL as given.
            return cost_planDAL.RemoveCOST_PLAN(glide_noList);
        }


        /// <summary>
        /// 根据项目编码删除投资计划
        /// </summary>
        public int RemoveCOST_PLANByOID(int obj_id,int account_id)
        {
            COST_PLANDAL dal = new COST_PLANDAL();
            // Removal is keyed on both obj_id and account_id.
            return dal.RemoveCOST_PLANByOID(obj_id,account_id);
        }




        /// <summary>
        /// 从COST_PLAN转换成BussinessEntity
        /// </summary>
        /// <param name="cost_plan"></param>
        /// <returns></returns>
        private COST_PLANEntity DataAccessToBussiness(COST_PLAN cost_plan)
        {
            // Copies every COST_PLAN field one to one and adds OPER_NAME from the user record
            // whose ID equals OPER_ID.
            COST_PLANEntity entity = new COST_PLANEntity
            {
                GLIDE_NO = cost_plan.GLIDE_NO,
                OBJ_ID = cost_plan.OBJ_ID,
                TARGET_ID = cost_plan.TARGET_ID,
                ACCOUNT_ID = cost_plan.ACCOUNT_ID,
                PLAN_ID = cost_plan.PLAN_ID,
                PLAN_SUM = cost_plan.PLAN_SUM,
                EXPECT_SUM = cost_plan.EXPECT_SUM,
                REMARK = cost_plan.REMARK,
                K2_FLAG = cost_plan.K2_FLAG,
                K2_TIME = cost_plan.K2_TIME,
                OPER_ID = cost_plan.OPER_ID,
                OPER_TIME = cost_plan.OPER_TIME,
                USE_SUM = cost_plan.USE_SUM,
                ACTIVE_SUM = cost_plan.ACTIVE_SUM
                , OPER_NAME = new USERDAL().GetUSERByID(cost_plan.OPER_ID).LOGIN_NAME
            };
            return entity;

        }
        /// <summary>
        /// 从BussinessEntity转换成COST_PLAN
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private COST_PLAN BussinessToDataAccess(COST_PLANEntity entity)
        {
            // OPER_NAME is not copied back, so a changed name on the entity never reaches the DAL
            // on create or update.
            COST_PLAN modelInfo = new COST_PLAN
            {
                GLIDE_NO = entity.GLIDE_NO,
                OBJ_ID = entity.OBJ_ID,
                TARGET_ID = entity.TARGET_ID,
                ACCOUNT_ID = entity.ACCOUNT_ID,
                PLAN_ID = entity.PLAN_ID,
                PLAN_SUM = entity.PLAN_SUM,
                EXPECT_SUM = entity.EXPECT_SUM,
                REMARK = entity.REMARK,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                USE_SUM = entity.USE_SUM,
                ACTIVE_SUM = entity.ACTIVE_SUM
            };

            return modelInfo;
        }

    }
}
