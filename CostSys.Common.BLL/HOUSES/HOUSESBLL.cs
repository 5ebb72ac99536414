/*
 * Business-layer access to house records: every public method makes its own HOUSESDAL, forwards
 * its arguments unchanged, and turns the result into business entities, so the class holds no
 * state between calls. Query methods that get a DataTable back test it for null and then call the
 * same DAL method a second time, and the table from that second call is the one converted by
 * CommonFunction.DataTableToEntity. The two "GetAll" methods instead get typed data-access objects
 * and map them through DataAccessToBussiness. Create and update map the other way through
 * BussinessToDataAccess, while the batch update by name uses the reduced
 * BussinessToDataAccessImport mapping.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.DAL.HOUSES;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.BAS;
using System.Data;

namespace CostSys.Common.BLL.HOUSES
{
    public class HOUSESBLL
    {
        /// <summary>
        /// Returns null when the DAL returns no table; otherwise every row is mapped to a
        /// HOUSESEntity.
        /// </summary>
        public List<HOUSESEntity> GetHOUSESByID(int houses_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESByID(houses_id) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESByID(houses_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Only the first mapped row is returned, through FirstOrDefault. A null table and a table
        /// with no rows both give the default value of HOUSESEntity_TZ.
        /// </summary>
        public HOUSESEntity_TZ GetHOUSESByID_TZ(int houses_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESByID_TZ(houses_id) != null)
            {
                return  CommonFunction.DataTableToEntity<HOUSESEntity_TZ>(dal.GetHOUSESByID_TZ(houses_id)).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// obj_id is taken as a string here, unlike GetHOUSESList, and is passed to the DAL as it
        /// stands.
        /// </summary>
        public List<HOUSESEntity> GetHOUSESByNAME(string houses_name, string obj_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESByNAME(houses_name, obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESByNAME(houses_name, obj_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Both ids go to the DAL unchanged. A null table from the DAL gives null rather than an
        /// empty list.
        /// </summary>
        public List<HOUSESEntity> GetHOUSESByEID(int element, int balcony_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESByEID(element, balcony_id) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESByEID(element, balcony_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// All four filters are forwarded as given. This method adds no defaulting or validation of
        /// its own.
        /// </summary>
        public List<HOUSESEntity> GetHOUSESList(int obj_id, int balcony_id, int element, string houses_name)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESList(obj_id, balcony_id, element, houses_name) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESList(obj_id, balcony_id, element, houses_name));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// balcony_id is a string here and is passed through without parsing.
        /// </summary>
        public List<HOUSESEntity> GetHOUSESListByBID(int obj_id, string balcony_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESListByBID(obj_id, balcony_id) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESListByBID(obj_id, balcony_id));
            }
            else
            {
                return null;
            }
        }
        public List<HOUSESEntity> GetAllHOUSESListByBID(int balcony_id)
        {
            HOUSESDAL dal = new HOUSESDAL();
            // This DAL call returns typed HOUSES objects rather than a DataTable, so the generic
            // table converter is not used.
            IList<CostSys.DataAccess.Entities.BAS.HOUSES> list = dal.GetAllHOUSESListByBID(balcony_id);

            if (list != null)
            {
                // Each element goes through DataAccessToBussiness, and the results are collected
                // into a new list.
                return list.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }
        public List<HOUSESEntity> GetAllHOUSESListByOID(int obj_id)
        {
            HOUSESDAL dal = new HOUSESDAL();
            // Same mapping path as GetAllHOUSESListByBID, filtered by obj_id instead.
            IList<CostSys.DataAccess.Entities.BAS.HOUSES> list = dal.GetAllHOUSESListByOID(obj_id);

            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// The lookups by sub, sign, return, change and receipt id below share one pattern: a null
        /// table gives null, and anything else is converted row by row.
        /// </summary>
        public List<HOUSESEntity> GetHOUSESBySUB_ID(int sub_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESBySUB_ID(sub_id) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESBySUB_ID(sub_id));
            }
            else
            {
                return null;
            }
        }
        public List<HOUSESEntity> GetHOUSESBySIGN_ID(int sign_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESBySIGN_ID(sign_id) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESBySIGN_ID(sign_id));
            }
            else
            {
                return null;
            }
        }
        public List<HOUSESEntity> GetHOUSESByRETURN_ID(int return_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESByRETURN_ID(return_id) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESByRETURN_ID(return_id));
            }
            else
            {
                return null;
            }
        }
        public List<HOUSESEntity> GetHOUSESByCHANGE_ID(int change_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESByCHANGE_ID(change_id) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESByCHANGE_ID(change_id));
            }
            else
            {
                return null;
            }
        }
        public List<HOUSESEntity> GetHOUSESByRECEIPT_ID(int receipt_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESByRECEIPT_ID(receipt_id) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity>(dal.GetHOUSESByRECEIPT_ID(receipt_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// The report queries return HOUSESEntity_Report rows. balcony_ids is one string handed to
        /// the DAL without splitting or checking.
        /// </summary>
        public List<HOUSESEntity_Report> GetHOUHOUSESCOUNTS(int obj_id, string balcony_ids)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUHOUSESCOUNTS(obj_id, balcony_ids) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity_Report>(dal.GetHOUHOUSESCOUNTS(obj_id, balcony_ids));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same null-check-then-convert flow as the other report queries, over the DAL's area
        /// query.
        /// </summary>
        public List<HOUSESEntity_Report> GetHOUSESAREAS(int obj_id, string balcony_ids)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESAREAS(obj_id, balcony_ids) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity_Report>(dal.GetHOUSESAREAS(obj_id, balcony_ids));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// GetHOUSEAVGPRICE and GetHOUSEAVGPRICE2 take identical arguments and differ only in which
        /// DAL query they call.
        /// </summary>
        public List<HOUSESEntity_Report> GetHOUSEAVGPRICE(int obj_id, string balcony_ids)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSEAVGPRICE(obj_id, balcony_ids) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity_Report>(dal.GetHOUSEAVGPRICE(obj_id, balcony_ids));
            }
            else
            {
                return null;
            }
        }
        public List<HOUSESEntity_Report> GetHOUSEAVGPRICE2(int obj_id, string balcony_ids)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSEAVGPRICE2(obj_id, balcony_ids) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity_Report>(dal.GetHOUSEAVGPRICE2(obj_id, balcony_ids));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Report query over the DAL's sum query; a null table gives null.
        /// </summary>
        public List<HOUSESEntity_Report> GetHOUSESSUMPRICE(int obj_id, string balcony_ids)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESSUMPRICE(obj_id, balcony_ids) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity_Report>(dal.GetHOUSESSUMPRICE(obj_id, balcony_ids));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// date stays a string and is forwarded unparsed, together with obj_id and balcony_ids.
        /// </summary>
        public List<HOUSESEntity_Report> GetHOUSESSALERATE(int obj_id, string balcony_ids,string date)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESSALERATE(obj_id, balcony_ids, date) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity_Report>(dal.GetHOUSESSALERATE(obj_id, balcony_ids,date));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Takes the same three arguments as GetHOUSESSALERATE but calls the DAL's sale-info query.
        /// </summary>
        public List<HOUSESEntity_Report> GetHOUSESSALEINFO(int obj_id, string balcony_ids,string date)
        {
            HOUSESDAL dal = new HOUSESDAL();

            if (dal.GetHOUSESSALEINFO(obj_id, balcony_ids, date) != null)
            {
                return CommonFunction.DataTableToEntity<HOUSESEntity_Report>(dal.GetHOUSESSALEINFO(obj_id, balcony_ids, date));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the DAL's integer result unchanged; no status value is computed at this layer.
        /// </summary>
        public int UpdateHousesStatusByPID(int price_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            return dal.UpdateHousesStatusByPID(price_id);
        }

        /// <summary>
        /// 删除住宅楼层信息情报
        /// </summary>
        public int RemoveHOUSES(int houses_id)
        {
            // The DAL is created inline and its integer result is returned directly.
            return new HOUSESDAL().RemoveHOUSES(houses_id);
        }
        /// <summary>
        /// The caller's entity is changed: its HOUSES_ID is replaced before insert, so after return
        /// the caller's object carries the new id.
        /// </summary>
        public int CreateHOUSES(HOUSESEntity housesEntity)
        {
            HOUSESDAL dal = new HOUSESDAL();
            // This must run before BussinessToDataAccess, because that mapper copies HOUSES_ID.
            // The sequence value comes from a second, separate HOUSESDAL instance.
            housesEntity.HOUSES_ID = new HOUSESDAL().GetSequence();

            return dal.CreateHOUSES(BussinessToDataAccess(housesEntity));
        }

        /// <summary>
        /// 更新房间情报
        /// </summary>
        public int UpdateHOUSES(HOUSESEntity housesEntity, out int id)
        {
            HOUSESDAL dal = new HOUSESDAL();
            // id is copied from the entity before the update runs, so it is set even when the
            // update affects nothing. It is the caller's own id, not one produced by the DAL.
            id = housesEntity.HOUSES_ID;
            return dal.UpdateHOUSES(BussinessToDataAccess(housesEntity));
        }

        /// <summary>
        /// 更新房间情报
        /// </summary>
        public int UpdateHOUSESByName(List<HOUSESEntity> list)
        {
            HOUSESDAL dal = new HOUSESDAL();
            // The DAL's integer results are summed across the list. For example, three entities
            // returning 1, 0 and 1 give 2. An empty list gives 0, and a null list throws when
            // foreach starts.
            int count = 0;
            foreach (HOUSESEntity houses in list)
            {
                // The import mapping is used here, so only name, type, the four areas and OBJ_ID
                // reach the DAL for each entity.
                count += dal.UpdateHOUSESByName(BussinessToDataAccessImport(houses));
            }
            return count;
        }

        #region 转换方法

        /// <summary>
        /// Copies all twenty properties field by field. A property added to either entity has to be
        /// added here and in BussinessToDataAccess, or it is silently left at its default.
        /// </summary>
        private HOUSESEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.HOUSES houses)
        {
            var housesEntity = new HOUSESEntity()
            {
                HOUSES_ID = houses.HOUSES_ID,
                HOUSES_DISPLAY_ID = houses.HOUSES_DISPLAY_ID,
                HOUSES_NAME = houses.HOUSES_NAME,
                BALCONY_ID = houses.BALCONY_ID,
                ROOM_NO = houses.ROOM_NO,
                ELEMENT = houses.ELEMENT,
                HOUSES_TYPE = houses.HOUSES_TYPE,
                BUILDING_AREA = houses.BUILDING_AREA,
                INNER_AREA = houses.INNER_AREA,
                POOL_AREA = houses.POOL_AREA,
                SALES_AREA = houses.SALES_AREA,
                UNIT_PRICE = houses.UNIT_PRICE,
                TOTAL_PRICE = houses.TOTAL_PRICE,
                STATUS = houses.STATUS,
                DELETE_FLAG = houses.DELETE_FLAG,
                OPER_ID = houses.OPER_ID,
                OPER_TIME = houses.OPER_TIME,
                OLD_UNIT_PRICE = houses.OLD_UNIT_PRICE,
                OLD_TOTAL_PRICE = houses.OLD_TOTAL_PRICE,
                OBJ_ID = houses.OBJ_ID
            };

            return housesEntity;
        }

        /// <summary>
        /// Mirror of DataAccessToBussiness over the same twenty properties. CreateHOUSES and
        /// UpdateHOUSES both depend on HOUSES_ID being included.
        /// </summary>
        private CostSys.DataAccess.Entities.BAS.HOUSES BussinessToDataAccess(HOUSESEntity entity)
        {
            var houses = new CostSys.DataAccess.Entities.BAS.HOUSES()
            {
                HOUSES_ID = entity.HOUSES_ID,
                HOUSES_DISPLAY_ID = entity.HOUSES_DISPLAY_ID,
                HOUSES_NAME = entity.HOUSES_NAME,
                BALCONY_ID = entity.BALCONY_ID,
                ROOM_NO = entity.ROOM_NO,
                ELEMENT = entity.ELEMENT,
                HOUSES_TYPE = entity.HOUSES_TYPE,
                BUILDING_AREA = entity.BUILDING_AREA,
                INNER_AREA = entity.INNER_AREA,
                POOL_AREA = entity.POOL_AREA,
                SALES_AREA = entity.SALES_AREA,
                UNIT_PRICE = entity.UNIT_PRICE,
                TOTAL_PRICE = entity.TOTAL_PRICE,
                STATUS = entity.STATUS,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                OLD_UNIT_PRICE = entity.OLD_UNIT_PRICE,
                OLD_TOTAL_PRICE = entity.OLD_TOTAL_PRICE,
                OBJ_ID = entity.OBJ_ID
            };
            return houses;
        }

        private CostSys.DataAccess.Entities.BAS.HOUSES BussinessToDataAccessImport(HOUSESEntity entity)
        {
            // Only seven properties are set. HOUSES_ID, BALCONY_ID, prices, STATUS, DELETE_FLAG
            // and operator fields keep the defaults of a new HOUSES object.
            var houses = new CostSys.DataAccess.Entities.BAS.HOUSES()
            {
                HOUSES_NAME = entity.HOUSES_NAME,
                HOUSES_TYPE = entity.HOUSES_TYPE,
                BUILDING_AREA = entity.BUILDING_AREA,
                INNER_AREA = entity.INNER_AREA,
                POOL_AREA = entity.POOL_AREA,
                SALES_AREA = entity.SALES_AREA,
                OBJ_ID = entity.OBJ_ID,
            };
            return houses;
        }
        #endregion

        /// <summary>
        /// Forwards obj_id, oper_id and balcony_id in that order to the DAL's PRC_HOUSES and
        /// returns its integer result without interpreting it.
        /// </summary>
        public int PRC_HOUSES(int obj_id, int oper_id, int balcony_id)
        {
            HOUSESDAL dal = new HOUSESDAL();

            return dal.PRC_HOUSES(obj_id, oper_id, balcony_id);
        }
    }
}
