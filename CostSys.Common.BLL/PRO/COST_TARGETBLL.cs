/*
 * Business-layer wrapper for cost target records. Single-record and list reads convert DAL
 * entities through DataAccessToBussiness, which adds the operator's login name. Report-style reads
 * turn DataTables into several entity shapes with CommonFunction.DataTableToEntity. There are two
 * ways of returning null. Most methods null-check the DAL result, calling the DAL twice.
 * GetCOST_TARGETByOID3, its summary form and GetCOST_TARGETByUID instead return null for a table
 * with zero rows. Saving treats a TARGET_ID of 0 as a new record and draws a sequence number for
 * it.
 */
using System.Collections;
using System.Data;
using System.Collections.Generic;
using CostSys.Common.DAL.PRO;
using CostSys.Business.Entities.PRO;
using CostSys.Common.Utility.Funtion;
using System.Linq;
using CostSys.Common.DAL.BAS;

namespace CostSys.Common.BLL.PRO
{
    /// <remarks>
    /// 与COST_TARGET表相关的方法类
    /// </remarks>
    public class COST_TARGETBLL
    {

        #region 获取COST_TARGET表List
        /// <remarks>
        /// 获取COST_TARGET表List
        /// </remarks>
        public List<COST_TARGETEntity> GetAllCOST_TARGETList()
        {
            // A null list from the DAL comes back as null rather than an empty list.
            COST_TARGETDAL op = new COST_TARGETDAL();
            IList<CostSys.DataAccess.Entities.PRO.COST_TARGET> List = op.GetAllCOST_TARGETList();
            if (List != null)
            {
                return List.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }
        #endregion

        # region 通过Entity查询数据表

        /// <remarks>
        /// 该方法将通过实体类来进行数据查询,将符合条件的数据封装到一个实体类中
        /// </remarks>
        public COST_TARGETEntity GetCOST_TARGETByID(int target_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            // The DAL lookup runs twice: once for the null check and once for the conversion.
            if (op.GetCOST_TARGETByID(target_id) != null)
            {
                return DataAccessToBussiness(op.GetCOST_TARGETByID(target_id));
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Finds a single target by version_type and obj_id, and applies the same double call and
        /// null rule.
        /// </summary>
        public COST_TARGETEntity GetCOST_TARGETByT(string version_type, int obj_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            if (op.GetCOST_TARGETByT(version_type, obj_id) != null)
            {
                return DataAccessToBussiness(op.GetCOST_TARGETByT(version_type, obj_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Hands the business-layer TARGETEntity straight to the DAL with no conversion, and
        /// returns the DAL's result.
        /// </summary>
        public int ImportCOST_TARGET(CostSys.Business.Entities.PRO.TARGETEntity entity)
        {
            COST_TARGETDAL cOST_TARGETDAL = new COST_TARGETDAL();
            return cOST_TARGETDAL.ImportCOST_TARGET(entity);
        }

        /// <summary>
        /// Same pass-through as ImportCOST_TARGET, but it calls the DAL's _YT import.
        /// </summary>
        public int ImportCOST_TARGET_YT(CostSys.Business.Entities.PRO.TARGETEntity entity)
        {
            COST_TARGETDAL cOST_TARGETDAL = new COST_TARGETDAL();
            return cOST_TARGETDAL.ImportCOST_TARGET_YT(entity);
        }

        /// <summary>
        /// The export query runs twice. Its table is mapped to TARGETEntity2 rows.
        /// </summary>
        public List<TARGETEntity2> ExportCOST_TARGET(string version_type, int obj_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            if (op.ExportCOST_TARGET(version_type, obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<TARGETEntity2>(op.ExportCOST_TARGET(version_type, obj_id));
            }
            else
            {
                return null;
            }
        }
        #endregion


        #region 获取COST_TARGET表ListByOID
        /// <remarks>
        /// 获取COST_TARGET表ListByOID
        /// </remarks>
        public List<COST_TARGETEntity> GetCOST_TARGETListByOID(int obj_id)
        {
            // Same null rule as GetAllCOST_TARGETList, filtered by obj_id.
            COST_TARGETDAL op = new COST_TARGETDAL();
            IList<CostSys.DataAccess.Entities.PRO.COST_TARGET> List = op.GetCOST_TARGETListByOID(obj_id);
            if (List != null)
            {
                return List.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The query runs twice, and the table is mapped to TARGETEntity3.
        /// </summary>
        public List<TARGETEntity3> GetCOST_TARGETByOID2(int obj_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            if (op.GetCOST_TARGETByOID2(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<TARGETEntity3>(op.GetCOST_TARGETByOID2(obj_id));
            }
            else
            {
                return null;
            }
        }

        public List<TARGETEntity4> GetCOST_TARGETByOID3(int obj_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            // The table is fetched once and checked by row count. Zero rows gives null rather than
            // an empty list, which matches what the null-checking methods return when there is no
            // data.
            DataTable newTable = op.GetCOST_TARGETByOID3(obj_id);
            if (newTable.Rows.Count > 0)
            {
                return CommonFunction.DataTableToEntity<TARGETEntity4>(newTable);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same row-count rule as GetCOST_TARGETByOID3, applied to the summary query.
        /// </summary>
        public List<TARGETEntity4> GetCOST_TARGETByOID3_summary(int obj_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            DataTable newTable = op.GetCOST_TARGETByOID3_summary(obj_id);
            if (newTable.Rows.Count > 0)
            {
                return CommonFunction.DataTableToEntity<TARGETEntity4>(newTable);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Targets for one user, using the same zero-rows-gives-null rule.
        /// </summary>
        public List<TARGETEntity5> GetCOST_TARGETByUID(int user_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            DataTable newTable = op.GetCOST_TARGETByUID(user_id);
            if(newTable.Rows.Count > 0)
            {
                return CommonFunction.DataTableToEntity<TARGETEntity5>(newTable);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The query runs twice, and the table is mapped to COST_TARGETEntity2.
        /// </summary>
        public List<COST_TARGETEntity2> GetTargetAccountByOID(int obj_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            if (op.GetTargetAccountByOID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_TARGETEntity2>(op.GetTargetAccountByOID(obj_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The query runs twice, and the table is mapped to COST_TARGETEntity3.
        /// </summary>
        public List<COST_TARGETEntity3> GetAllCostSumByOID(int obj_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            if (op.GetAllCostSumByOID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_TARGETEntity3>(op.GetAllCostSumByOID(obj_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns COST_TARGETEntity4 rows from the DataTable query. The similarly named
        /// GetCOST_TARGETListByOID returns mapped COST_TARGETEntity objects instead.
        /// </summary>
        public List<COST_TARGETEntity4> GetCOST_TARGETByOID(int obj_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            if (op.GetCOST_TARGETByOID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_TARGETEntity4>(op.GetCOST_TARGETByOID(obj_id));
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Filters by both obj_id and account_id. The query runs twice, and the table is mapped to
        /// TARGETEntity4.
        /// </summary>
        public List<TARGETEntity4> GetCOST_TARGETByACCOUNT_ID(int obj_id, int account_id)
        {
            COST_TARGETDAL op = new COST_TARGETDAL();
            if (op.GetCOST_TARGETByACCOUNT_ID(obj_id, account_id) != null)
            {
                return CommonFunction.DataTableToEntity<TARGETEntity4>(op.GetCOST_TARGETByACCOUNT_ID(obj_id, account_id));
            }
            else
            {
                return null;
            }
        }
        #endregion



        #region 更新数据 插入数据表（如果有则更新，如果没有则插入）
        /// <remarks>
        ///  该方法先判断entity中是否存在已经创建的记录，
        ///  如果是，则调用update方法对现有记录更新；否则，调用create方法创建一条新的记录
        /// </remarks>
        public int UpdateCOST_TARGET(COST_TARGETEntity cost_targetEntity, ref int id)
        {
            // id is set in both branches so that the caller learns the key, while the return value
            // is the DAL's result. For example, with TARGET_ID 0 and a sequence value of 57, the
            // entity and id both become 57 and a row is inserted. With TARGET_ID 57, id becomes 57
            // and the row is updated.
            COST_TARGETDAL cost_targetDAL = new COST_TARGETDAL();
            if (cost_targetEntity.TARGET_ID == 0)
            {
                cost_targetEntity.TARGET_ID =new COST_TARGETDAL().GetSequence();
                id = cost_targetEntity.TARGET_ID;
                return cost_targetDAL.CreateCOST_TARGET(BussinessToDataAccess(cost_targetEntity));
            }
            else
            {
                id = cost_targetEntity.TARGET_ID;
                return cost_targetDAL.UpdateCOST_TARGET(BussinessToDataAccess(cost_targetEntity));
            }
        }

        /// <summary>
        /// Forwards the approval flag and time for one target to the DAL.
        /// </summary>
        public int ApprovalCOST_TARGETByID(int id, string k2_flag, string k2_time)
        {
            COST_TARGETDAL cost_targetDAL = new COST_TARGETDAL();
            return cost_targetDAL.ApprovalCOST_TARGETByID(id, k2_flag, k2_time);
        }
        #endregion

        #region 获取审批数据

        /// <summary>
        /// Each of the four approval-data getters returns the DAL's DataTable unchanged. The K2 and
        /// EC pairs differ only in which DAL query they call.
        /// </summary>
        public DataTable GetCOST_TARGET_K2ByID(int id)
        {
            COST_TARGETDAL cost_targetDAL = new COST_TARGETDAL();
            return cost_targetDAL.GetCOST_TARGET_K2ByID(id);
        }

        public DataTable GetCOST_TARGET_ECByID(int id)
        {
            COST_TARGETDAL cost_targetDAL = new COST_TARGETDAL();
            return cost_targetDAL.GetCOST_TARGET_ECByID(id);
        }

        public DataTable GetCOST_TARGET_DETAIL_K2ByID(int id)
        {
            COST_TARGETDAL cost_targetDAL = new COST_TARGETDAL();
            return cost_targetDAL.GetCOST_TARGET_DETAIL_K2ByID(id);
        }

        public DataTable GetCOST_TARGET_DETAIL_ECByID(int id)
        {
            COST_TARGETDAL cost_targetDAL = new COST_TARGETDAL();
            return cost_targetDAL.GetCOST_TARGET_DETAIL_ECByID(id);
        }
        #endregion

        # region 新建数据插入数据表

        /// <remarks>
        /// 该方法将向数据库中插入一条新数据
        /// </remarks>
        public int CreateCOST_TARGET(COST_TARGETEntity cost_targetEntity)
        {
            // Always overwrites TARGET_ID with a fresh sequence value before inserting, so a
            // caller-supplied id is ignored.
            COST_TARGETDAL cost_targetDAL = new COST_TARGETDAL();
            /*获取下一个ID*/
            cost_targetEntity.TARGET_ID = new COST_TARGETDAL().GetSequence();
            return cost_targetDAL.CreateCOST_TARGET(BussinessToDataAccess(cost_targetEntity));
        }
        #endregion

        # region 根据ID删除多条数据

        /// <summary>
        /// Deletes target rows only. Unlike the plan-change removal, no related rows are removed in
        /// this method.
        /// </summary>
        public int RemoveCOST_TARGET(List<string> target_idList)
        {
            return new COST_TARGETDAL().RemoveCOST_TARGET(target_idList);
        }

        #endregion



        # region 数据类型转换
        /// <remarks>
        /// 该方法用于将数据层实体类类型转换为业务层实体类类型
        /// </remarks>
        private COST_TARGETEntity DataAccessToBussiness(CostSys.DataAccess.Entities.PRO.COST_TARGET cost_target)
        {
            // OPER_NAME is looked up from the user table by OPER_ID, one call per converted
            // record.
            COST_TARGETEntity cost_targetEntity = new COST_TARGETEntity
            {
                TARGET_ID = cost_target.TARGET_ID,
                OBJ_ID = cost_target.OBJ_ID,
                VERSION_TYPE = cost_target.VERSION_TYPE,
                K2_FLAG = cost_target.K2_FLAG,
                K2_TIME = cost_target.K2_TIME,
                OPER_ID = cost_target.OPER_ID,
                OPER_TIME = cost_target.OPER_TIME,
                OPER_NAME = new USERDAL().GetUSERByID(cost_target.OPER_ID).LOGIN_NAME
            };
            return cost_targetEntity;
        }

        /// <remarks>
        /// 该方法用于将业务层实体类类型转换为数据层实体类类型
        /// </remarks>
        private CostSys.DataAccess.Entities.PRO.COST_TARGET BussinessToDataAccess(COST_TARGETEntity entity)
        {
            // Copies the seven stored fields. OPER_NAME does not exist on the data-layer entity
            // and is dropped.
            CostSys.DataAccess.Entities.PRO.COST_TARGET cost_target = new CostSys.DataAccess.Entities.PRO.COST_TARGET
            {
                TARGET_ID = entity.TARGET_ID,
                OBJ_ID = entity.OBJ_ID,
                VERSION_TYPE = entity.VERSION_TYPE,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };
            return cost_target;
        }
        #endregion
    }
}
