/*
 * Handles contract plan lines, the rows that tie an amount from a contract or fee approval to a
 * project plan, through CONTRACT.PLANDAL. Simple reads convert typed rows with
 * DataAccessToBussiness, which also looks up the operator's login name. The joined views come back
 * as DataTables, or as PLANEntity3 and PLANEntity4 lists built by DataTableToEntity. Several reads
 * query the _YT tables first and fall back to the other query when those return nothing.
 * UpdatePLANByType rebuilds the lines for the contracts in a batch and keeps the project plan
 * account, the cost plan and the expected flow ledger in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.CONTRACT
{
    public class PLANBLL
    {
        /// <summary>
        /// 获得所有PLAN列表
        /// </summary>
        /// <returns>PLAN列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity> GetAllPLANList()
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            IList<CostSys.DataAccess.Entities.CONTRACT.PLAN> plans = planDal.GetAllPLANList();

            if (plans != null)
            {
                // Returns null only when the DAL returns null. Each row gets a user lookup for
                // OPER_NAME during conversion.
                return plans.ToList().Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 根据合约ID获取PLAN列表
        /// </summary>
        /// <param name="contract_id">合约ID</param>
        /// <returns>PLAN列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity> GetAllPLANListByCID(int contract_id)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            IList<CostSys.DataAccess.Entities.CONTRACT.PLAN> plans = planDal.GetAllPLANListByCID(contract_id);

            if (plans != null)
            {
                return plans.ToList().Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Uses the same conversion as GetAllPLANListByCID, but the rows come from the DAL's
        /// GetAllPLANListByCID_new query.
        /// </summary>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity> GetAllPLANListByCID_new(int contract_id)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            IList<CostSys.DataAccess.Entities.CONTRACT.PLAN> plans = planDal.GetAllPLANListByCID_new(contract_id);

            if (plans != null)
            {
                return plans.ToList().Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 通过工程规划ID获取PLAN列表
        /// </summary>
        /// <param name="pro_plan_id">工程规划ID</param>
        /// <returns>PLAN列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity> GetPLANByProPlanID(int pro_plan_id)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            IList<CostSys.DataAccess.Entities.CONTRACT.PLAN> plans = planDal.GetPLANByProPlanID(pro_plan_id);

            if (plans != null)
            {
                return plans.ToList().Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 根据流水号得到PLAN实体类
        /// </summary>
        /// <param name="glide_no">流水号</param>
        /// <returns>PLAN实体类</returns>
        public CostSys.Business.Entities.CONTRACT.PLANEntity GetPLANByID(int glide_no)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // The DAL lookup runs twice, first as the null test and then for the conversion.
            if (planDal.GetPLANByID(glide_no) != null)
                return DataAccessToBussiness(planDal.GetPLANByID(glide_no));
            else
                return null;
        }

        /// <summary>
        /// 根据合约ID得到PLAN列表
        /// </summary>
        /// <param name="contract_id">合约ID</param>
        /// <returns>PLAN列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity3> GetPLANByCID(int contract_id, string source_flag)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            
            DataTable plans_YT = planDal.GetPLANByCID_YT(contract_id, source_flag);  //合约规划台账一体化
            // The _YT query wins whenever it returns at least one row. A null or empty result
            // falls through to GetPLANByCID, which yields an empty list for an empty table and
            // null only for a null one.
            if (plans_YT != null && plans_YT.Rows.Count > 0)
            {
                return plans_YT.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PLANEntity3>();
            }
            else
            {
                DataTable plans = planDal.GetPLANByCID(contract_id, source_flag);
                if (plans != null)
                {
                    return plans.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PLANEntity3>();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 根据合约变更ID得到PLAN列表
        /// </summary>
        /// <param name="contract_id">合约ID</param>
        /// <returns>PLAN列表</returns>
        public DataTable GetPLANECByCID_new(int contract_id, string source_flag, int obj_id)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // Passes the DataTable through unchanged, without the fallback and conversion used by
            // GetPLANByCID.
            DataTable plans_YT = planDal.GetPlanECByCID_new(contract_id, source_flag, obj_id);  //合约规划台账一体化

            return plans_YT;

        }

        /// <summary>
        /// 根据合约ID得到PLAN列表
        /// </summary>
        /// <param name="contract_id">合约ID</param>
        /// <returns>PLAN列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity3> GetPLANByCID_new(int contract_id, string source_flag, int obj_id)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            DataTable plans_YT = planDal.GetPlanByCID_new(contract_id, source_flag, obj_id);  //合约规划台账一体化

            // Unlike GetPLANByCID, there is neither a null test nor a fallback here. The table
            // goes straight to DataTableToEntity.
            return plans_YT.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PLANEntity3>();

        }

        /// <summary>
        /// 根据费用审批ID得到PLAN列表
        /// </summary>
        /// <param name="fee_approval_id">费用审批ID</param>
        /// <returns>PLAN列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity3> GetPLANByFID(int fee_approval_id, string source_flag)
        {
            // Looks up by fee approval instead of by contract, with no _YT step. A null from the
            // DAL gives null.
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            DataTable plans = planDal.GetPLANByFID(fee_approval_id, source_flag);
            if (plans != null)
            {
                return plans.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PLANEntity3>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合约ID得到PLAN列表
        /// </summary>
        /// <param name="contract_id">合约ID</param>
        /// <returns>PLAN列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity3> GetPLANByCID2(int contract_id, string source_flag)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // Uses the DAL's second contract query directly, without the _YT preference of
            // GetPLANByCID.
            DataTable plans = planDal.GetPLANByCID2(contract_id, source_flag);
            if (plans != null)
            {
                return plans.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PLANEntity3>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合约ID得到PLAN列表
        /// </summary>
        /// <param name="contract_id">合约ID</param>
        /// <param name="type">类型	（1：查询非变更部分      2：查询变更部分）</param>
        /// <returns>PLAN列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity4> GetPLANByCTID(int contract_id, int type)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // The DAL query is issued once for the null test and again for the conversion, both
            // times with the same type.
            if (planDal.GetPLANByCTID(contract_id, type) != null)
            {
                return planDal.GetPLANByCTID(contract_id, type).DataTableToEntity<CostSys.Business.Entities.CONTRACT.PLANEntity4>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合约ID得到PLAN列表的总计
        /// </summary>
        /// <param name="contract_id">合约ID</param>
        /// <returns>PLAN列表</returns>
        public double GetPLANSUMByCID(int contract_id, string source_flag)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // Returns the DAL's total for the contract and source flag unchanged.
            return planDal.GetPLANSUMByCID(contract_id, source_flag);
        }

        /// <summary>
        /// 根据费用审批ID得到PLAN列表的总计
        /// </summary>
        /// <param name="fee_approval_id">费用审批ID</param>
        /// <returns>PLAN列表</returns>
        public double GetPLANSUMByCID_hjfysp(int fee_approval_id, string source_flag)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            
            return planDal.GetPLANSUMByCID(fee_approval_id, source_flag);
        }

        public DataTable GetPLAN_K2ByID(int id)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // Prefers the _YT row set. When it is null or has no rows, the K2 query is used
            // instead. The result is returned as is, so it can still be null or empty when neither
            // query finds anything.
            DataTable plan = planDal.GetPLAN_K2ByID_YT(id);


            if (plan == null || plan.Rows.Count < 1)
                plan = planDal.GetPLAN_K2ByID(id);
            if(plan!= null)
                return plan;                      
            else
                return null;
        }

        public DataTable GetPLAN_ECByID(int id)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // Follows the same order as GetPLAN_K2ByID: the _YT query first, then GetPLAN_ECByID
            // when that yields nothing.
            DataTable plan = planDal.GetPLAN_ECByID_YT(id);

            if (plan == null || plan.Rows.Count < 1)
                plan = planDal.GetPLAN_ECByID(id);
            if (plan != null)
                return plan;
            else
                return null;
        }

        /// <summary>
        /// 更新合约PLAN
        /// </summary>
        /// <param name="planEntity">合约PLAN</param>
        /// <returns>0：失败；-1：无操作；1：更新成功</returns>
        public int UpdatePLAN(CostSys.Business.Entities.CONTRACT.PLANEntity planEntity, ref int id)
        {

            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // A GLIDE_NO of 0 marks a new line. A sequence value is written into the entity and
            // into id before CreatePLAN. Any other value updates that line and echoes it in id.
            // UpdatePLANByType relies on this to learn the key of each line it inserts.
            if (planEntity.GLIDE_NO == 0)
            {
                CostSys.Common.DAL.CONTRACT.PLANDAL _dal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
                planEntity.GLIDE_NO = _dal.GetSequence();
                id = planEntity.GLIDE_NO;
                return planDal.CreatePLAN(BussinessToDataAccess(planEntity));
            }
            else
            {
                id = planEntity.GLIDE_NO;
                return planDal.UpdatePLAN(BussinessToDataAccess(planEntity));
            }
        }

        /// <summary>
        /// 更新变更，补充合约规划
        /// </summary>
        /// <param name="list"></param>
        /// <returns>0：失败；-1：无操作；1：更新成功</returns>
        public int UpdatePLANByType(List<CostSys.Business.Entities.CONTRACT.PLANEntity2> list)
        {
            // Works in two passes over list. The first pass deletes every existing line for each
            // item's CONTRACT_ID and SOURCE_FLAG. The second pass inserts each item as a new line
            // and moves item.EXCEPT_SUM between the expected and planned totals of the project
            // plan account and its cost plan. Returns 1 when the list has at least one item and 0
            // when it is empty. The results of the DAL calls are not checked.
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            CostSys.Common.DAL.PRO.COST_PLANDAL costplanDal = new CostSys.Common.DAL.PRO.COST_PLANDAL();
            CostSys.Common.DAL.COST.EXPECT_FLOWDAL expdal = new CostSys.Common.DAL.COST.EXPECT_FLOWDAL();
            CostSys.Common.DAL.PRO.CONTRACT_PLAN_ACCOUNTDAL conpaDal = new CostSys.Common.DAL.PRO.CONTRACT_PLAN_ACCOUNTDAL();
            Boolean f = false;
            int id = 0;
         
            //先将旧有的数据删除
            //然后在插入变化后的数据
            foreach (CostSys.Business.Entities.CONTRACT.PLANEntity2 item in list)
            {
                //原规划
                CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT _tra = conpaDal.GetCONTRACT_PLAN_ACCOUNTByID(item.PRO_PLAN_ID);
                // The cost plan is found through the account id of the project plan account, and
                // its OBJ_ID scopes the expected flow lookups.
                CostSys.DataAccess.Entities.PRO.COST_PLAN costplan = costplanDal.GetCOST_PLANByYTID(_tra.ACCOUNT_ID);

                //费用入账表
                IList<CostSys.DataAccess.Entities.CONTRACT.PLAN> plans = planDal.GetPLANByParams(item.CONTRACT_ID, item.SOURCE_FLAG);
                CostSys.Business.Entities.COST.EXPECT_FLOWEntity expect = null;
                if (plans != null)
                {
                    foreach (CostSys.DataAccess.Entities.CONTRACT.PLAN p in plans)
                    {
                        List<CostSys.Business.Entities.COST.EXPECT_FLOWEntity> expects = expdal.GetEXPECT_FLOWByPID(item.PRO_PLAN_ID, costplan.OBJ_ID, p.GLIDE_NO).DataTableToEntity<CostSys.Business.Entities.COST.EXPECT_FLOWEntity>();
                        expect = expects.FirstOrDefault<CostSys.Business.Entities.COST.EXPECT_FLOWEntity>();

                        // Every line for the contract and source flag is removed, including lines
                        // not named by any item in list.
                        int _count = planDal.RemovePLAN(p.GLIDE_NO);
                    }
                }
            }

            foreach (CostSys.Business.Entities.CONTRACT.PLANEntity2 item in list)
            {
                double _excepsum = 0;
                double _plansum = 0;
                double _excepsum1 = 0;
                double _plansum1 = 0;
                //原规划
                CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT _tra = conpaDal.GetCONTRACT_PLAN_ACCOUNTByID(item.PRO_PLAN_ID);
                // Both records are read fresh for each item. A later item pointing at the same
                // account therefore starts from totals already updated by an earlier one.
                CostSys.DataAccess.Entities.PRO.COST_PLAN costplan = costplanDal.GetCOST_PLANByYTID(_tra.ACCOUNT_ID);

                //费用入账表
                CostSys.Business.Entities.COST.EXPECT_FLOWEntity expect = expdal.GetEXPECT_FLOWByPID(item.PRO_PLAN_ID, costplan.OBJ_ID, item.GLIDE_NO).DataTableToEntity<CostSys.Business.Entities.COST.EXPECT_FLOWEntity>().FirstOrDefault();
                
                // TYPE "1" writes or overwrites an expected flow row for the item. Every other
                // TYPE only removes an existing flow row.
                if (item.TYPE == "1")     //新增
                {
                    CostSys.Business.Entities.CONTRACT.PLANEntity _PlanEntity = new CostSys.Business.Entities.CONTRACT.PLANEntity();
                    _PlanEntity.GLIDE_NO = 0;   //旧行已在上面删除，插入新行
                    _PlanEntity.CONTRACT_ID = item.CONTRACT_ID;
                    _PlanEntity.CURR_PLAN_SUM = item.CURR_PLAN_SUM;
                    _PlanEntity.PRO_PLAN_ID = item.PRO_PLAN_ID;
                    _PlanEntity.SOURCE_FLAG = item.SOURCE_FLAG;
                    _PlanEntity.OPER_ID = item.OPER_ID;
                    _PlanEntity.OPER_TIME = item.OPER_TIME;
                    _PlanEntity.FEE_APPROVAL_ID = item.FEE_APPROVAL_ID;

                    //这里执行更新
                    UpdatePLAN(_PlanEntity, ref id);

                    //更新、新增费用入账表
                    CostSys.DataAccess.Entities.COST.EXPECT_FLOW _expection = new CostSys.DataAccess.Entities.COST.EXPECT_FLOW();
                    // IN_FLAG and DELETE_FLAG get fixed values for every flow row written here.
                    // CURR_SUM carries the item's expected amount.
                    _expection.IN_FLAG = "1";
                    _expection.DELETE_FLAG = "0";
                    _expection.CURR_SUM = item.EXCEPT_SUM;
                    // id now holds the GLIDE_NO just assigned by UpdatePLAN, so the remark names
                    // the line created for this item.
                    _expection.REMARK = "合约规划分解时转入 单据号："+id+" 类型："+item.SOURCE_FLAG;
                    _expection.OBJ_ID = costplan.OBJ_ID;
                    _expection.PRJ_PLAN_ID = item.PRO_PLAN_ID;

                    if (expect != null)     //更新
                    {
                        // Only the change from the old flow amount is moved, and whatever enters
                        // the expected total leaves the planned total, so EXCEPT_SUM plus PLAN_SUM
                        // stays the same. Example: account totals of 100 expected and 500 planned,
                        // an old flow of 20 and a new item amount of 30 give 110 expected and 490
                        // planned, still 600 in all. The cost plan totals move by the same 10.
                        _excepsum = _tra.EXCEPT_SUM + item.EXCEPT_SUM - expect.CURR_SUM;
                        _plansum = _tra.PLAN_SUM + expect.CURR_SUM - item.EXCEPT_SUM;
                        _excepsum1 = costplan.EXPECT_SUM + item.EXCEPT_SUM - expect.CURR_SUM;
                        _plansum1 = costplan.PLAN_SUM + expect.CURR_SUM - item.EXCEPT_SUM;

                        // Reusing the old flow's GLIDE_NO makes this an update of that row rather
                        // than a new one.
                        _expection.GLIDE_NO = expect.GLIDE_NO;
                        expdal.UpdateEXPECT_FLOW(_expection);                        
                    }
                    else           //新增
                    { 
                        // With no earlier flow, the whole amount moves. From 100 expected and 500
                        // planned, an item amount of 30 gives 130 and 470.
                        _excepsum = _tra.EXCEPT_SUM + item.EXCEPT_SUM;
                        _plansum = _tra.PLAN_SUM - item.EXCEPT_SUM;
                        _excepsum1 = costplan.EXPECT_SUM + item.EXCEPT_SUM;
                        _plansum1 = costplan.PLAN_SUM - item.EXCEPT_SUM;

                        // A new flow row needs its own sequence value before CreateEXPECT_FLOW.
                        _expection.GLIDE_NO = expdal.GetSequence();
                        expdal.CreateEXPECT_FLOW(_expection);
                    }

                    _tra.EXCEPT_SUM = _excepsum;
                    _tra.PLAN_SUM = _plansum;                   
                    // The account is written through a fresh CONTRACT_PLAN_ACCOUNTDAL, and the
                    // cost plan through UpdateCOST_PLAN2 below.
                    new CostSys.Common.DAL.PRO.CONTRACT_PLAN_ACCOUNTDAL().UpdateCONTRACT_PLAN_ACCOUNT(_tra);

                    costplan.EXPECT_SUM = _excepsum1;
                    costplan.PLAN_SUM = _plansum1;
                    costplanDal.UpdateCOST_PLAN2(costplan);

                    f = true;
                }
                else
                {
          
                    CostSys.Business.Entities.CONTRACT.PLANEntity _PlanEntity = new CostSys.Business.Entities.CONTRACT.PLANEntity();
                    _PlanEntity.GLIDE_NO = 0;   //旧行已在上面删除，插入新行
                    _PlanEntity.CONTRACT_ID = item.CONTRACT_ID;
                    _PlanEntity.CURR_PLAN_SUM = item.CURR_PLAN_SUM;
                    _PlanEntity.PRO_PLAN_ID = item.PRO_PLAN_ID;
                    _PlanEntity.SOURCE_FLAG = item.SOURCE_FLAG;
                    _PlanEntity.OPER_ID = item.OPER_ID;
                    _PlanEntity.OPER_TIME = item.OPER_TIME;
                    _PlanEntity.FEE_APPROVAL_ID = item.FEE_APPROVAL_ID;

                    //这里执行更新
                    UpdatePLAN(_PlanEntity, ref id);

                    //更新、新增费用入账表
                    if (expect != null)     //更新
                    {
                        // The flow row is deleted, and the totals shift by item.EXCEPT_SUM minus
                        // the old flow amount, the same formula as the TYPE 1 update. When there
                        // is no old flow row, only the new line is written.
                        expdal.RemoveEXPECT_FLOW(expect.GLIDE_NO);

                        _excepsum = _tra.EXCEPT_SUM + item.EXCEPT_SUM - expect.CURR_SUM;
                        _plansum = _tra.PLAN_SUM + expect.CURR_SUM - item.EXCEPT_SUM;
                        _excepsum1 = costplan.EXPECT_SUM + item.EXCEPT_SUM - expect.CURR_SUM;
                        _plansum1 = costplan.PLAN_SUM + expect.CURR_SUM - item.EXCEPT_SUM;

                        _tra.EXCEPT_SUM = _excepsum;
                        _tra.PLAN_SUM = _plansum;
                        new CostSys.Common.DAL.PRO.CONTRACT_PLAN_ACCOUNTDAL().UpdateCONTRACT_PLAN_ACCOUNT(_tra);

                        costplan.EXPECT_SUM = _excepsum1;
                        costplan.PLAN_SUM = _plansum1;
                        costplanDal.UpdateCOST_PLAN2(costplan);


                    }

                    f = true;
                }
            }

            // f is set for every item in either branch, so it is false only for an empty list.
            if (f == true)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// 主体功能，创建合约PLAN
        /// </summary>
        /// <param name="planEntity">合约PLAN</param>
        /// <returns>0：失败；-1：无操作；1：创建成功</returns>        
        public int CreatePLAN(CostSys.Business.Entities.CONTRACT.PLANEntity planEntity)
        {
            // Always draws a new GLIDE_NO and replaces any value on the entity, so this path only
            // inserts.
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            
            CostSys.Common.DAL.CONTRACT.PLANDAL _dal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            planEntity.GLIDE_NO = _dal.GetSequence();
            return planDal.CreatePLAN(BussinessToDataAccess(planEntity));
        }

        /// <summary>
        /// 批量删除合约PLAN
        /// </summary>
        /// <param name="glide_noList">要删除的合约规划流水号集合</param>
        /// <returns>0：失败；1：移除成功</returns>
        public int RemovePLAN(List<string> glide_noList)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // The glide numbers go to the DAL as strings, exactly as given.
            return planDal.RemovePLAN(glide_noList);
        }

        public int RemovePLANByCID(int contract_id, string source_flag)
        {
            CostSys.Common.DAL.CONTRACT.PLANDAL planDal = new CostSys.Common.DAL.CONTRACT.PLANDAL();
            // Deletes the lines for the contract and source flag in one DAL call. This method
            // itself adjusts no flow rows or totals.
            return planDal.RemovePLANByCID(contract_id, source_flag);
        }

        private CostSys.Business.Entities.CONTRACT.PLANEntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.PLAN plan)
        {
            // Each conversion queries the user table for OPER_NAME, so converting n rows makes n
            // extra lookups.
            CostSys.Business.Entities.CONTRACT.PLANEntity planEntity = new CostSys.Business.Entities.CONTRACT.PLANEntity()
            {
                GLIDE_NO = plan.GLIDE_NO,
                CONTRACT_ID = plan.CONTRACT_ID,
                PRO_PLAN_ID = plan.PRO_PLAN_ID,
                CURR_PLAN_SUM = plan.CURR_PLAN_SUM,
                SOURCE_FLAG = plan.SOURCE_FLAG,
                OPER_ID = plan.OPER_ID,
                OPER_TIME = plan.OPER_TIME,
                OPER_NAME = new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(plan.OPER_ID).LOGIN_NAME,
                FEE_APPROVAL_ID = plan.FEE_APPROVAL_ID
            };

            return planEntity;
        }

        private CostSys.DataAccess.Entities.CONTRACT.PLAN BussinessToDataAccess(CostSys.Business.Entities.CONTRACT.PLANEntity entity)
        {
            // OPER_NAME is not carried back. The other eight fields map one to one.
            CostSys.DataAccess.Entities.CONTRACT.PLAN planEntity = new CostSys.DataAccess.Entities.CONTRACT.PLAN()
            {
                GLIDE_NO = entity.GLIDE_NO,
                CONTRACT_ID = entity.CONTRACT_ID,
                PRO_PLAN_ID = entity.PRO_PLAN_ID,
                CURR_PLAN_SUM = entity.CURR_PLAN_SUM,
                SOURCE_FLAG = entity.SOURCE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                FEE_APPROVAL_ID = entity.FEE_APPROVAL_ID
            };

            return planEntity;
        }
    }
}
