/*
 * Business-layer access to the intermediate account flow records, in which every method builds a
 * fresh ACCOUNT_FLOWDAL and delegates to it. Full-list and single-record reads map ACCOUNT_FLOW
 * objects to ACCOUNT_FLOWEntity field by field, and contract-based reads map to
 * ACCOUNT_FLOWEntity2 through CommonFunction.DataTableToEntity. The K2 and EC lookups and the sum
 * queries pass the DAL's result through unchanged. When saving, a GLIDE_NO of 0 sends the entity
 * to create and any other value to update, and new records get a number from the DAL sequence that
 * is written back into the caller's entity.
 */
using CostSys.Business.Entities.MID;
using CostSys.Common.DAL.MID;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.MID;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.BLL.MID
{
    /// <summary>
    /// 中间科目流水表业务逻辑类
    /// </summary>
    public class ACCOUNT_FLOWBLL
    {
        /// <summary>
        /// 获取所有中间科目流水表记录集
        /// </summary>
        /// <returns>中间科目流水表记录集</returns>
        public List<ACCOUNT_FLOWEntity> GetAllACCOUNT_FLOWList()
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            IList<ACCOUNT_FLOW> account_flowList = dal.GetAllACCOUNT_FLOWList();
            // A null list from the DAL gives null; an empty list gives an empty entity list.
            if (account_flowList != null)
            {
                return account_flowList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据流水ID取得中间科目流水表信息
        /// </summary>
        /// <param name="glide_no">流水ID</param>
        /// <returns>中间科目流水表信息</returns>
        public ACCOUNT_FLOWEntity GetACCOUNT_FLOWByID(int glide_no)
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            // The DAL is called once to test for null and again for the record that is converted.
            if (dal.GetACCOUNT_FLOWByID(glide_no) != null)
            {
                return DataAccessToBussiness(dal.GetACCOUNT_FLOWByID(glide_no));
            }
            return null;
        }

        /// <summary>
        /// Maps the contract's rows to ACCOUNT_FLOWEntity2, a different type from the one
        /// DataAccessToBussiness builds; the DAL is called once for the null test and again for the
        /// mapping.
        /// </summary>
        public List<ACCOUNT_FLOWEntity2> GetACCOUNT_FLOWByCID(int contract_id)
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            if (dal.GetACCOUNT_FLOWByCID(contract_id) != null)
            {
                return CommonFunction.DataTableToEntity<ACCOUNT_FLOWEntity2>(dal.GetACCOUNT_FLOWByCID(contract_id));
            }
            return null;
        }

        /// <summary>
        /// Works like GetACCOUNT_FLOWByCID, with source_flag passed to the DAL as a further filter
        /// argument.
        /// </summary>
        public List<ACCOUNT_FLOWEntity2> GetACCOUNT_FLOWByCID_new(int contract_id,String source_flag)
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            if (dal.GetACCOUNT_FLOWByCID_new(contract_id,source_flag) != null)
            {
                return CommonFunction.DataTableToEntity<ACCOUNT_FLOWEntity2>(dal.GetACCOUNT_FLOWByCID_new(contract_id,source_flag));
            }
            return null;
        }


        /// <summary>
        /// Returns the DAL's result as is, with no entity mapping.
        /// </summary>
        public DataTable GetACCOUNT_FLOW_K2ByID(int id)
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            return dal.GetACCOUNT_FLOW_K2ByID(id);
        }

        /// <summary>
        /// Like GetACCOUNT_FLOW_K2ByID, this returns the DAL's result unmapped.
        /// </summary>
        public DataTable GetACCOUNT_FLOW_ECByID(int id)
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            return dal.GetACCOUNT_FLOW_ECByID(id);
        }

        /// <summary>
        /// Passes the DAL's sum straight through; the overload below also passes source_flag and
        /// obj_id.
        /// </summary>
        public double GetMidAccountSumByCID(int contract_id)
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            return dal.GetMidAccountSUMByCID(contract_id);
        }
        public double GetMidAccountSumByCID(int contract_id, string source_flag, int obj_id)
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            return dal.GetMidAccountSUMByCID(contract_id, source_flag, obj_id);
        }
        /// <summary>
        /// 保存中间科目流水表记录
        /// </summary>
        /// <param name="account_flowList">中间科目流水表记录集</param>
        public int UpdateACCOUNT_FLOW(List<ACCOUNT_FLOWEntity> account_flowList)
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            int sum = 0;
            foreach (var item in account_flowList)
            {
                // For a list holding GLIDE_NO 0 and 15, the first is inserted under a new sequence
                // number and the second is updated, and the two DAL counts are added.
                if (item.GLIDE_NO == 0)
                {
                    // The new number is written into the caller's entity, so a second save of the
                    // same list updates the record instead of inserting it again, as long as the
                    // sequence value is not 0.
                    item.GLIDE_NO = new ACCOUNT_FLOWDAL().GetSequence();
                    sum = sum+ dal.CreateACCOUNT_FLOW(BussinessToDataAccess(item));
                }
                else
                {
                    sum = sum + dal.UpdateACCOUNT_FLOW(BussinessToDataAccess(item));
                }
            }
            return sum;
        }

        /// <summary>
        /// Always draws a new sequence number, replacing any GLIDE_NO the caller set, then creates
        /// the record; the caller's entity keeps the new number.
        /// </summary>
        public int CreateACCOUNT_FLOW(ACCOUNT_FLOWEntity account_flowEntity)
        {
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            account_flowEntity.GLIDE_NO = new ACCOUNT_FLOWDAL().GetSequence();
           return dal.CreateACCOUNT_FLOW(BussinessToDataAccess(account_flowEntity));   
        }

        /// <summary>
        /// 删除中间科目流水表记录
        /// </summary>
        /// <param name="glide_noList">中间科目流水表ID列表</param>
        public int RemoveACCOUNT_FLOW(List<string> glide_noList)
        {
            // The ids go to the DAL as strings in one call, and its count is returned unchanged.
            ACCOUNT_FLOWDAL dal = new ACCOUNT_FLOWDAL();
            return dal.RemoveACCOUNT_FLOW(glide_noList);
        }

        /// <summary>
        /// 把中间科目流水表从DataAccess类转换到Bussiness类
        /// </summary>
        /// <param name="account_flow">中间科目流水表记录实体对象</param>
        /// <returns>中间科目流水表记录实体对象</returns>
        private ACCOUNT_FLOWEntity DataAccessToBussiness(ACCOUNT_FLOW account_flow)
        {
            // Copies seven fields, the same seven that BussinessToDataAccess copies back.
            ACCOUNT_FLOWEntity entity = new ACCOUNT_FLOWEntity
            {
                GLIDE_NO= account_flow.GLIDE_NO,
                OBJ_ID = account_flow.OBJ_ID,
                CONTRACT_ID= account_flow.CONTRACT_ID,
                MID_ACCOUNT_ID = account_flow.MID_ACCOUNT_ID,
                CURR_SUM =account_flow.CURR_SUM,
                OUT_FLAG=account_flow.OUT_FLAG,
                SOURCE_FLAG=account_flow.SOURCE_FLAG
            };
            return entity;
        }

        /// <summary>
        /// 把中间科目流水表从Bussiness类转换到DataAccess类
        /// </summary>
        /// <param name="entity">中间科目流水表记录实体对象</param>
        /// <returns>中间科目流水表记录实体对象</returns>
        private ACCOUNT_FLOW BussinessToDataAccess(ACCOUNT_FLOWEntity entity)
        {
            // Any ACCOUNT_FLOW property not set here reaches the DAL at its default value.
            ACCOUNT_FLOW account_flow= new ACCOUNT_FLOW
            {
                GLIDE_NO = entity.GLIDE_NO,
                OBJ_ID = entity.OBJ_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
                MID_ACCOUNT_ID = entity.MID_ACCOUNT_ID,
                CURR_SUM = entity.CURR_SUM,
                OUT_FLAG = entity.OUT_FLAG,
                SOURCE_FLAG = entity.SOURCE_FLAG
            };
            return account_flow;
        }
    }
}
