/*
 * Maps expected-expenditure records between the data-access type EXPECT_FLOW and the business type
 * EXPECT_FLOWEntity, and runs reads, inserts, updates and deletes through a new EXPECT_FLOWDAL on
 * each call. Read methods pass DAL rows through DataAccessToBussiness, and they return null
 * whenever the DAL returns null. UpdateEXPECT_FLOW also shifts the amount between the planned and
 * expected sums of a contract plan account and its linked cost plan. Only after those shifts does
 * it insert or accumulate the flow row, so the three tables change together.
 */
using CostSys.Business.Entities.COST;
using CostSys.Common.DAL.COST;
using CostSys.Common.DAL.PRO;
using CostSys.DataAccess.Entities.COST;
using CostSys.DataAccess.Entities.PRO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace CostSys.Common.BLL.COST
{
    public class EXPECT_FLOWBLL
    {
        /// <summary>
        /// 获取所有预计支出信息
        /// </summary>
        /// <returns></returns>
        public List<EXPECT_FLOWEntity> GetAllEXPECT_FLOWList()
        {
            EXPECT_FLOWDAL dal = new EXPECT_FLOWDAL();
            IList<EXPECT_FLOW> ilist = dal.GetAllEXPECT_FLOWList();
            if (ilist != null)
            {
                // Each DAL row is converted one at a time, so an empty DAL list gives an empty
                // list, not null.
                return ilist.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据工程ID获取预计支出信息
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<EXPECT_FLOWEntity> GetEXPECT_FLOWListByOID(int obj_id)
        {
            EXPECT_FLOWDAL dal = new EXPECT_FLOWDAL();
            IList<EXPECT_FLOW> ilist = dal.GetEXPECT_FLOWListByOID(obj_id);
            if (ilist != null)
            {
                return ilist.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;

            }
        }




        /// <summary>
        /// 根据流水号获取预计支出信息
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public EXPECT_FLOWEntity GetEXPECT_FLOWByID(int glide_no)
        {
            EXPECT_FLOWDAL dal = new EXPECT_FLOWDAL();
            // Returns null when no record has this glide_no; otherwise the record is fetched a
            // second time and mapped.
            if (dal.GetEXPECT_FLOWByID(glide_no) != null)
            {
                return DataAccessToBussiness(dal.GetEXPECT_FLOWByID(glide_no));
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Books CURR_SUM against contract plan account PRJ_PLAN_ID and its cost plan, then inserts
        /// or accumulates the flow row for the PRJ_PLAN_ID and OBJ_ID pair. The id argument
        /// receives that row's GLIDE_NO, and the method returns the DAL insert or update result.
        /// IN_FLAG must not be null, because Equals is called on it.
        /// </summary>
        public int UpdateEXPECT_FLOW(EXPECT_FLOWEntity expect_flowEntity,ref int id)
        {
            //考虑到项目期计划与动态成本中的预计支出需要联动，涉及到多张表操作，故放在业务逻辑层上做
            EXPECT_FLOWDAL dal = new EXPECT_FLOWDAL();
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountdal = new CONTRACT_PLAN_ACCOUNTDAL();
            COST_PLANDAL cost_plandal = new COST_PLANDAL();
            //更新合同款项计划和成本科目

            if (expect_flowEntity.IN_FLAG.Equals("2"))
            {
                // With IN_FLAG "2", CURR_SUM moves from PLAN_SUM to EXCEPT_SUM while their total
                // stays the same: EXCEPT_SUM 1000 and PLAN_SUM 3000 with CURR_SUM 200 become 1200
                // and 2800.
                CONTRACT_PLAN_ACCOUNT contract_plan_account = contract_plan_accountdal.GetCONTRACT_PLAN_ACCOUNTByID(expect_flowEntity.PRJ_PLAN_ID);
                contract_plan_account.EXCEPT_SUM = contract_plan_account.EXCEPT_SUM + expect_flowEntity.CURR_SUM;
                contract_plan_account.PLAN_SUM = contract_plan_account.PLAN_SUM - expect_flowEntity.CURR_SUM;
                contract_plan_accountdal.UpdateCONTRACT_PLAN_ACCOUNT(contract_plan_account);
                // The cost plan is looked up by the account's ACCOUNT_ID and gets the same shift
                // as the account.
                COST_PLAN cost_plan = cost_plandal.GetCOST_PLANByYTID(contract_plan_account.ACCOUNT_ID);
                cost_plan.EXPECT_SUM = cost_plan.EXPECT_SUM + expect_flowEntity.CURR_SUM;
                cost_plan.PLAN_SUM = cost_plan.PLAN_SUM - expect_flowEntity.CURR_SUM;
                cost_plandal.UpdateCOST_PLAN2(cost_plan);

            }
            else
            {
                // Any other IN_FLAG reverses the shift and moves CURR_SUM from EXCEPT_SUM back to
                // PLAN_SUM, so 1200 and 2800 with 200 return to 1000 and 3000.
                CONTRACT_PLAN_ACCOUNT contract_plan_account = contract_plan_accountdal.GetCONTRACT_PLAN_ACCOUNTByID(expect_flowEntity.PRJ_PLAN_ID);
                contract_plan_account.EXCEPT_SUM = contract_plan_account.EXCEPT_SUM - expect_flowEntity.CURR_SUM;
                contract_plan_account.PLAN_SUM = contract_plan_account.PLAN_SUM + expect_flowEntity.CURR_SUM;
                contract_plan_accountdal.UpdateCONTRACT_PLAN_ACCOUNT(contract_plan_account);
                COST_PLAN cost_plan = cost_plandal.GetCOST_PLANByYTID(contract_plan_account.ACCOUNT_ID);
                cost_plan.EXPECT_SUM = cost_plan.EXPECT_SUM - expect_flowEntity.CURR_SUM;
                cost_plan.PLAN_SUM = cost_plan.PLAN_SUM + expect_flowEntity.CURR_SUM;
                cost_plandal.UpdateCOST_PLAN2(cost_plan);
            }


            // One flow row is kept per PRJ_PLAN_ID and OBJ_ID pair, and this lookup decides
            // between insert and update.
            EXPECT_FLOW entity = dal.GetEXPECT_FLOWByPID(expect_flowEntity.PRJ_PLAN_ID, expect_flowEntity.OBJ_ID);

            //预计支出流水记录表
            if (entity == null)
            {
                // A new row takes the next sequence value as GLIDE_NO and stores CURR_SUM exactly
                // as passed.
                expect_flowEntity.GLIDE_NO = new EXPECT_FLOWDAL().GetSequence();
                id = expect_flowEntity.GLIDE_NO;
                return dal.CreateEXPECT_FLOW(BussinessToDataAccess(expect_flowEntity));
            }
            else
            {
                id = entity.GLIDE_NO;
                expect_flowEntity.GLIDE_NO = entity.GLIDE_NO;
                // The stored amount is a running total: with 500 stored and 200 passed, flag "2"
                // stores 700 and any other flag stores 300.
                expect_flowEntity.CURR_SUM = expect_flowEntity.IN_FLAG.Equals("2") ? entity.CURR_SUM + expect_flowEntity.CURR_SUM : entity.CURR_SUM - expect_flowEntity.CURR_SUM;
                return dal.UpdateEXPECT_FLOW(BussinessToDataAccess(expect_flowEntity));
            }


        }

        /// <summary>
        /// 添加预计支出信息
        /// </summary>
        /// <param name="expect_flowEntity"></param>
        /// <returns></returns>
        public int CreateEXPECT_FLOW(EXPECT_FLOWEntity expect_flowEntity)
        {
            EXPECT_FLOWDAL dal = new EXPECT_FLOWDAL();
            // Unlike UpdateEXPECT_FLOW, this always inserts and touches no plan or cost totals;
            // the caller's GLIDE_NO is replaced by a fresh sequence value.
            expect_flowEntity.GLIDE_NO = new EXPECT_FLOWDAL().GetSequence();
            return dal.CreateEXPECT_FLOW(BussinessToDataAccess(expect_flowEntity));

        }
        /// <summary>
        /// 删除预计支出信息
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemoveEXPECT_FLOW(List<string> glide_noList)
        {
            EXPECT_FLOWDAL dal = new EXPECT_FLOWDAL();
            return dal.RemoveEXPECT_FLOW(glide_noList);
        }

        /// <summary>
        /// Copies the six shared fields one by one, and BussinessToDataAccess copies them back, so
        /// a new field has to be added to both methods.
        /// </summary>
        private EXPECT_FLOWEntity DataAccessToBussiness(EXPECT_FLOW expect_flow)
        {
            EXPECT_FLOWEntity entity = new EXPECT_FLOWEntity
            {
                GLIDE_NO = expect_flow.GLIDE_NO,
                IN_FLAG = expect_flow.IN_FLAG,
                CURR_SUM = expect_flow.CURR_SUM,
                REMARK = expect_flow.REMARK,
                PRJ_PLAN_ID = expect_flow.PRJ_PLAN_ID,
                OBJ_ID = expect_flow.OBJ_ID
            };
            return entity;

        }
        private EXPECT_FLOW BussinessToDataAccess(EXPECT_FLOWEntity entity)
        {
            EXPECT_FLOW expect_flow = new EXPECT_FLOW
            {
                GLIDE_NO = entity.GLIDE_NO,
                IN_FLAG = entity.IN_FLAG,
                CURR_SUM = entity.CURR_SUM,
                REMARK = entity.REMARK,
                OBJ_ID = entity.OBJ_ID,
                PRJ_PLAN_ID = entity.PRJ_PLAN_ID
            };
            return expect_flow;


        }
    }
}
