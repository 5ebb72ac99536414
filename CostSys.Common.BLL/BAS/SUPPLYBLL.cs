/*
 * Converts supplier records between SUPPLY and SUPPLYEntity, and hands reads, writes and deletes
 * to a SUPPLYDAL created inside each call. Suppliers can be read in full, by numeric SUPPLY_ID, by
 * SAP ID string, or filtered by type and name. The filtered read turns a DataTable directly into
 * SUPPLYEntity rows. The other reads go through DataAccessToBussiness, which copies seven fields.
 * Missing DAL results become null. Saving with SUPPLY_ID 0 draws a new ID from the DAL sequence
 * and inserts the record; any other value updates it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// 数据读写逻辑
    /// </summary>
    public class SUPPLYBLL
    {
        /// <summary>
        /// 获取全部列表
        /// </summary>
        /// <returns></returns>
        public List<SUPPLYEntity> GetAllSUPPLYList()
        {
            SUPPLYDAL handler = new SUPPLYDAL();
            IList<SUPPLY> list = handler.GetAllSUPPLYList();
            // A null list from the DAL yields null, while an empty list yields an empty list of
            // entities.
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 获取供应商收支户全部列表
        /// </summary>
        /// <param name="supply_type">供应商类型 空值是全部</param>
        /// <param name="supply_name">供应商名称 空值是全部</param>
        /// <returns></returns>
        public List<SUPPLYEntity> GetAllSUPPLYListByType(string supply_type, string supply_name)
        {
            SUPPLYDAL handler = new SUPPLYDAL();
            // The DAL does the filtering and returns a DataTable. Its rows are mapped to
            // SUPPLYEntity by CommonFunction.DataTableToEntity, not by DataAccessToBussiness.
            DataTable list = handler.GetAllSUPPLYListByType(supply_type, supply_name);
            if (list != null)
            {
                return CommonFunction.DataTableToEntity<SUPPLYEntity>(list);
            }
            return null;
        }

        /// <summary>
        /// 根据ID取得
        /// </summary>
        /// <param name="supply_id"></param>
        /// <returns></returns>
        public SUPPLYEntity GetSUPPLYByID(int supply_id)
        {
            SUPPLYDAL handler = new SUPPLYDAL();
            // Returns null when no supplier has this numeric ID.
            if (handler.GetSUPPLYByID(supply_id) != null)
            {

                return DataAccessToBussiness(handler.GetSUPPLYByID(supply_id));
            }else
            {
                return null;
            }
        }
           /// <summary>
           /// 根据SAPID取得数据
           /// </summary>
           /// <param name="supply_sap_id"></param>
           /// <returns></returns>
        public SUPPLYEntity GetSUPPLYBySAPID(string supply_sap_id)
        {
            SUPPLYDAL handler = new SUPPLYDAL();
            // Looks the supplier up by its SAP ID string instead of the numeric key, and returns
            // null when nothing matches.
            if (handler.GetSUPPLYBySAPID(supply_sap_id) != null)
            {

                return DataAccessToBussiness(handler.GetSUPPLYBySAPID(supply_sap_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 增加或操作
        /// </summary>
        /// <param name="supplyEntity"></param>
        /// <returns></returns>
        public int UpdateSUPPLY(SUPPLYEntity supplyEntity,ref int id)
        {
            SUPPLYDAL handler = new SUPPLYDAL();
            // A SUPPLY_ID of 0 marks a new supplier. For example, if GetSequence returns 120,
            // SUPPLY_ID and id both become 120 and the record is inserted. Otherwise the existing
            // SUPPLY_ID is reported through id and used for an update.
            if (supplyEntity.SUPPLY_ID == 0)
            {
                supplyEntity.SUPPLY_ID = new SUPPLYDAL().GetSequence();
                id = supplyEntity.SUPPLY_ID;
                return handler.CreateSUPPLY(BussinessToDataAccess(supplyEntity));
            }else
            {
                id = supplyEntity.SUPPLY_ID;
                return handler.UpdateSUPPLY(BussinessToDataAccess(supplyEntity));
            }
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="supplyEntity"></param>
        /// <returns></returns>
        public int CreateSUPPLY(SUPPLYEntity supplyEntity)
        {
                SUPPLYDAL handler = new SUPPLYDAL();
                // Any SUPPLY_ID already on the entity is replaced with a new sequence value, which
                // the caller can read from the entity after the call.
                supplyEntity.SUPPLY_ID = new SUPPLYDAL().GetSequence();
                return handler.CreateSUPPLY(BussinessToDataAccess(supplyEntity));
        }

        /// <summary>
        /// 根据ID数组删除
        /// </summary>
        /// <param name="supply_idList"></param>
        /// <returns></returns>
        public int RemoveSUPPLY(List<string> supply_idList)
        {
            SUPPLYDAL handler = new SUPPLYDAL();
            // The IDs go to the DAL as given, and its return value is passed back unchanged.
            return handler.RemoveSUPPLY(supply_idList);
        }

        /// <summary>
        /// 逻辑相关  数据源到实体entity 
        /// </summary>
        /// <param name="supply"></param>
        /// <returns></returns>
        private SUPPLYEntity DataAccessToBussiness(SUPPLY supply)
        {
            // Seven-field copy, including BANK_ACCOUNT and SUPPLY_CARDNO. BussinessToDataAccess
            // copies the same fields back, so both mappers must change together.
            SUPPLYEntity entity = new SUPPLYEntity
            {

                SUPPLY_ID = supply.SUPPLY_ID,
                SUPPLY_SAP_ID = supply.SUPPLY_SAP_ID,
                SUPPLY_NAME = supply.SUPPLY_NAME,
                SUPPLY_PERSON = supply.SUPPLY_PERSON,
                SUPPLY_CARDNO = supply.SUPPLY_CARDNO,
                SUPPLY_TYPE = supply.SUPPLY_TYPE,
                BANK_ACCOUNT = supply.BANK_ACCOUNT,
            };
            return entity;
        }

        /// <summary>
        /// 逻辑相关 实体到数据源
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private SUPPLY BussinessToDataAccess(SUPPLYEntity entity)
        {
                 SUPPLY supply = new SUPPLY
                 {
                     SUPPLY_ID = entity.SUPPLY_ID,
                     SUPPLY_SAP_ID = entity.SUPPLY_SAP_ID,
                     SUPPLY_NAME = entity.SUPPLY_NAME,
                     SUPPLY_PERSON = entity.SUPPLY_PERSON,
                     SUPPLY_CARDNO = entity.SUPPLY_CARDNO,
                     SUPPLY_TYPE = entity.SUPPLY_TYPE,
                     BANK_ACCOUNT = entity.BANK_ACCOUNT,
                };
                return supply;
        }
    }
}
