/*
 * Converts between data-access OWNER_LINK records and OWNER_LINKEntity business objects around
 * calls to OWNER_LINKDAL. Reads pass each record through DataAccessToBussiness, which also looks
 * up the operator through USERDAL to fill OPER_NAME. Writes go the other way through
 * BussinessToDataAccess, and new records get their id from the DAL's GetSequence. Every method
 * creates its own DAL instance, so no state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.DAL.BAS;

namespace CostSys.Common.BLL.CONTRACT
{
    public class OWNER_LINKBLL
    {

        /// <summary>
        /// 获取补充协议信息列表
        /// </summary>
        /// <returns></returns>
        public List<OWNER_LINKEntity> GetAllOWNER_LINKList()
        {
            OWNER_LINKDAL dal = new OWNER_LINKDAL();
            var linq = dal.GetAllOWNER_LINKList();
            // A null result from the DAL is returned as null, not as an empty list. Each mapped
            // record costs one extra user lookup.
            if (linq != null)
            {
                return linq.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        public OWNER_LINKEntity GetOWNER_LINKByID(string contract_link_id)
        {
            OWNER_LINKDAL dal = new OWNER_LINKDAL();
            // Returns null when the DAL finds no record for the id; otherwise the record is
            // fetched again and mapped.
            if (dal.GetOWNER_LINKByID(contract_link_id) != null)
            {
                return DataAccessToBussiness(dal.GetOWNER_LINKByID(contract_link_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Acts as an upsert keyed on CONTRACT_LINK_ID, where 0 marks a new record. For example, an
        /// entity with id 0 might receive sequence value 57; id is then set to 57 and the record is
        /// created. A nonzero id is updated in place and echoed back through id. The return value
        /// is whatever the DAL's create or update returns.
        /// </summary>
        public int UpdateOWNER_LINK(OWNER_LINKEntity owner_linkEntity,out int id)
        {
            OWNER_LINKDAL dal = new OWNER_LINKDAL();
            if (owner_linkEntity.CONTRACT_LINK_ID == 0)
            {
                // The id is written onto the caller's entity, so the caller also sees the assigned
                // id after the call.
                owner_linkEntity.CONTRACT_LINK_ID = new OWNER_LINKDAL().GetSequence();
                id = owner_linkEntity.CONTRACT_LINK_ID;
                return dal.CreateOWNER_LINK(BussinessToDataAccess(owner_linkEntity));
            }
            else
            {
                id = owner_linkEntity.CONTRACT_LINK_ID;
                return dal.UpdateOWNER_LINK(BussinessToDataAccess(owner_linkEntity));
            }
        }
        /// <summary>
        /// Always draws a fresh sequence id, overwriting any id already on the entity.
        /// </summary>
        public int CreateOWNER_LINK(OWNER_LINKEntity owner_linkEntity)
        {
            OWNER_LINKDAL dal = new OWNER_LINKDAL();
            owner_linkEntity.CONTRACT_LINK_ID = new OWNER_LINKDAL().GetSequence();
            return dal.CreateOWNER_LINK(BussinessToDataAccess(owner_linkEntity));
        }
        /// <summary>
        /// The string ids are forwarded to the DAL unchanged.
        /// </summary>
        public int RemoveOWNER_LINK(List<string> contract_link_idList)
        {
            return new OWNER_LINKDAL().RemoveOWNER_LINK(contract_link_idList);
        }

        #region 私有
        private OWNER_LINKEntity DataAccessToBussiness(OWNER_LINK owner_link)
        {
            // OPER_NAME comes from the matching user's LOGIN_NAME and stays null when no user is
            // found for OPER_ID.
            var oper = new USERDAL().GetUSERByID(owner_link.OPER_ID);
            OWNER_LINKEntity entity = new OWNER_LINKEntity()
            {
                CONTRACT_LINK_ID=owner_link.CONTRACT_LINK_ID,
                CONTRACT_LINK_DISPLAY_ID=owner_link.CONTRACT_LINK_DISPLAY_ID,
                CONTRACT_LINK_NAME=owner_link.CONTRACT_LINK_NAME,
                OBJ_ID=owner_link.OBJ_ID,
                CONTRACT_ID=owner_link.CONTRACT_ID,
                CONTRACT_CHANGE_ID=owner_link.CONTRACT_CHANGE_ID,
                PARTNERA_UNIT=owner_link.PARTNERA_UNIT,
                PARTNERB_UNIT=owner_link.PARTNERB_UNIT,
                SPONSOR=owner_link.SPONSOR,
                SPONSOR_DATE=owner_link.SPONSOR_DATE,
                PROFESSIONAL=owner_link.PROFESSIONAL,
                FUTURE_SUM=owner_link.FUTURE_SUM,
                K2_FLAG=owner_link.K2_FLAG,
                K2_TIME=owner_link.K2_TIME,
                OPER_ID=owner_link.OPER_ID,
                OPER_TIME=owner_link.OPER_TIME,
                REMARK=owner_link.REMARK,
                OPER_NAME = oper != null ? oper.LOGIN_NAME : null
            };
            return entity;
        }
        /// <summary>
        /// OPER_NAME is not copied back, because it is derived from OPER_ID on read.
        /// </summary>
        private OWNER_LINK BussinessToDataAccess(OWNER_LINKEntity entity)
        {
            OWNER_LINK owner_link = new OWNER_LINK()
            {
                CONTRACT_LINK_ID = entity.CONTRACT_LINK_ID,
                CONTRACT_LINK_DISPLAY_ID = entity.CONTRACT_LINK_DISPLAY_ID,
                CONTRACT_LINK_NAME = entity.CONTRACT_LINK_NAME,
                OBJ_ID = entity.OBJ_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
                CONTRACT_CHANGE_ID = entity.CONTRACT_CHANGE_ID,
                PARTNERA_UNIT = entity.PARTNERA_UNIT,
                PARTNERB_UNIT = entity.PARTNERB_UNIT,
                SPONSOR = entity.SPONSOR,
                SPONSOR_DATE = entity.SPONSOR_DATE,
                PROFESSIONAL = entity.PROFESSIONAL,
                FUTURE_SUM = entity.FUTURE_SUM,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                REMARK = entity.REMARK
            };
            return owner_link;
        }
        #endregion
    }
}
