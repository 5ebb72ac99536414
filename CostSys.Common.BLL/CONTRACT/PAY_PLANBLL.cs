/*
 * Business-layer wrapper for contract payment plan records. Each public method creates a fresh
 * PAY_PLANDAL, delegates to it, and passes back its result. Results are either mapped field by
 * field through the two private converters, converted with DataTableToEntity, or returned as a raw
 * DataTable. List and single-record lookups return null when the data layer returns null. Inserts
 * draw the GLIDE_NO key from the DAL sequence before the entity is mapped.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// Holds no fields, so instances carry no state between calls and each call opens its own DAL
    /// object.
    /// </summary>
    public class PAY_PLANBLL
	{
        /// <summary>
        /// 获取所有合同付款计划列表
        /// </summary>
        public List<PAY_PLANEntity> GetAllPAY_PLANList()
        {
            PAY_PLANDAL dal = new PAY_PLANDAL();

            var result = dal.GetAllPAY_PLANList();
            if (result != null)
            {
                // An empty result becomes an empty list, not null; only a null result gives null.
                return result.Select(DataAccessToBussiness).ToList();
            }
            return null;

        }
        /// <summary>
        /// 获取合同付款计划列表
        /// </summary>
        public List<PAY_PLANEntity> GetPAY_PLANByCID2(int contract_id)
        {

            PAY_PLANDAL dal = new PAY_PLANDAL();
            var result = dal.GetPAY_PLANListByCID2(contract_id);
            if (result != null)
            {
                // Sorts ascending by GLIDE_NO before mapping, so rows read with keys 7, 3, 5 come
                // back as 3, 5, 7.
                return result.OrderBy(p=>p.GLIDE_NO).Select(DataAccessToBussiness).ToList();
            }
            return null;

        }

        /// <summary>
        /// 获取合同付款计划详细
        /// </summary>
        /// <param name="glide_no">合同付款编号</param>
        public PAY_PLANEntity GetPAY_PLANByID(int glide_no)
        {
            PAY_PLANDAL dal = new PAY_PLANDAL();
            // The lookup runs once to test for null and again to produce the mapped value, so a
            // hit costs two DAL calls.
            if (dal.GetPAY_PLANByID(glide_no) != null)
            {
                return DataAccessToBussiness((dal.GetPAY_PLANByID(glide_no)));
            }
            return null;
        }

        /// <summary>
        /// 获取合同付款计划
        /// </summary>
        public List<PAY_PLANEntity> GetPAY_PLANByCID(int contract_id)
        {
            PAY_PLANDAL dal = new PAY_PLANDAL();

            if (dal.GetPAY_PLANByCID(contract_id) != null)
            {
                // Converts with the DataTableToEntity extension rather than the private mapper,
                // and queries twice like the single-record lookup.
                return dal.GetPAY_PLANByCID(contract_id).DataTableToEntity<PAY_PLANEntity>();
            }
            return null;

        }

        /// <summary>
        /// 获取付款计划（台账）
        /// </summary>
        /// <returns></returns>
        public List<TZ_PAYPLANEntity> GetTZ_PAY_PLANByOID(int obj_id, string contract_name, string contract_display_id,
            string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
            string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag,
            string k2_flag, string partnerB, string operName,string k2_time_b,string k2_time_e)
        {
            PAY_PLANDAL dal = new PAY_PLANDAL();
            // Passes all eighteen filters unchanged and in the same order to both calls, so any
            // change to the argument list must be made in both places.
            if (dal.GetTZ_PAY_PLANByOID(obj_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature,
                ismain, main_contract_id, contract_date_start, contract_date_end,
                wf_state, user_id, contract_flag, k2_flag, partnerB, operName, k2_time_b, k2_time_e) != null)
            {
                return dal.GetTZ_PAY_PLANByOID(obj_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature,
                    ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, partnerB, operName, k2_time_b, k2_time_e).DataTableToEntity<TZ_PAYPLANEntity>();
            }
            return null;
        }

        /// <summary>
        /// 获取K2审批流历史数据
        /// </summary>
        /// <param name="id">合同id</param>
        public DataTable GetPAY_PLAN_K2ByID(int id)
        {
            PAY_PLANDAL dal = new PAY_PLANDAL();
            // Returns the DAL table as-is, with no null check or mapping.
            return dal.GetPAY_PLAN_K2ByID(id);
        }

        /// <summary>
        /// 获取EC审批流历史数据
        /// </summary>
        /// <param name="id">合同id</param>
        public DataTable GetPAY_PLAN_ECByID(int id)
        {
            PAY_PLANDAL dal = new PAY_PLANDAL();
            return dal.GetPAY_PLAN_ECByID(id);
        }

        /// <summary>
        /// 添加或更新付款计划
        /// </summary>
        public int UpdatePAY_PLAN(PAY_PLANEntity pay_planEntity,ref int id)
        {
            PAY_PLANDAL dal = new PAY_PLANDAL();
            // A GLIDE_NO of 0 marks a new record. It takes the next sequence value, writes it back
            // to the entity and to id so the caller learns the key, and inserts. Otherwise id
            // echoes the existing key and the row is updated. The return value is whatever int the
            // DAL call yields.
            if (pay_planEntity.GLIDE_NO == 0)
            {
                // The key is set before mapping so BussinessToDataAccess carries it into the
                // insert.
                pay_planEntity.GLIDE_NO = new PAY_PLANDAL().GetSequence();
                id = pay_planEntity.GLIDE_NO;
                return dal.CreatePAY_PLAN(BussinessToDataAccess(pay_planEntity));              
            }
            else
            {
                id = pay_planEntity.GLIDE_NO;
                return dal.UpdatePAY_PLAN(BussinessToDataAccess(pay_planEntity));
            }
          
        }
        /// <summary>
        /// 添加付款计划
        /// </summary>
        public int CreatePAY_PLAN(PAY_PLANEntity pay_planEntity)
        {
            PAY_PLANDAL dal = new PAY_PLANDAL();
            // Always draws a new sequence value, overwriting any GLIDE_NO the caller set, and the
            // entity keeps that key after the call.
            pay_planEntity.GLIDE_NO = new PAY_PLANDAL().GetSequence();

            return dal.CreatePAY_PLAN(BussinessToDataAccess(pay_planEntity));
        }

        /// <summary>
        /// 删除付款计划
        /// </summary>
        public int RemovePAY_PLAN(List<string> glide_noList)
        {
            PAY_PLANDAL dal = new PAY_PLANDAL();

            // Passes the key list straight through and returns the DAL's int result.
            return dal.RemovePAY_PLAN(glide_noList);
        }

        #region 对象转换
        /// <summary>
        /// Copies only these six fields, so any other property on the business entity keeps its
        /// default.
        /// </summary>
        private PAY_PLANEntity DataAccessToBussiness(PAY_PLAN pay_plan)
        {
            var entity = new PAY_PLANEntity
            {
                GLIDE_NO=pay_plan.GLIDE_NO,
                CONTRACT_ID=pay_plan.CONTRACT_ID,  
				REMARK=pay_plan.REMARK,
				PAY_DATE=pay_plan.PAY_DATE,
				PAY_PERCENT=pay_plan.PAY_PERCENT,
				PAY_SUM=pay_plan.PAY_SUM
				
            };

            return entity;
        }

        /// <summary>
        /// Mirrors DataAccessToBussiness field for field, so a new column must be added to both
        /// converters to round-trip.
        /// </summary>
        private PAY_PLAN BussinessToDataAccess(PAY_PLANEntity entity)
        {
            var pay_plan = new PAY_PLAN
            {
                GLIDE_NO=entity.GLIDE_NO,
                CONTRACT_ID=entity.CONTRACT_ID,  
				REMARK=entity.REMARK,
				PAY_DATE=entity.PAY_DATE,
				PAY_PERCENT=entity.PAY_PERCENT,
				PAY_SUM=entity.PAY_SUM
				
            };
            return pay_plan;
        }

        #endregion
    }
}
