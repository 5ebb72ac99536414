/*
 * Business-layer access to the integrated plan–account relation records. Each method builds a new
 * YT_ACCOUNTDAL, calls the matching DAL method and converts what it returns into YT_ACCOUNTEntity
 * objects. Reads are converted in one of two ways: YT_ACCOUNT lists go field by field through
 * DataAccessToBussiness, and the other results go through CommonFunction.DataTableToEntity. No
 * state is kept between calls, and a null from the DAL is passed on as null rather than as an
 * empty list. Updates convert each entity back with BussinessToDataAccess, while creation hands
 * the entities to the DAL as they are.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.BAS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// 一体化计划科目关系业务逻辑类
    /// </summary>
    public class YT_ACCOUNTBLL
    {
        /// <summary>
        /// 取得项目的一体化计划科目关系
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <returns>一体化计划科目关系状态记录实体列表</returns>
        public List<YT_ACCOUNTEntity> GetYT_ACCOUNTListByOID(int obj_id)
        {
            YT_ACCOUNTDAL dal = new YT_ACCOUNTDAL();
            IList<YT_ACCOUNT> ytList = dal.GetYT_ACCOUNTListByOID(obj_id);
            // A null list from the DAL gives null, so callers must test for null; an empty list
            // gives an empty entity list.
            if (ytList != null)
            {
                // Each YT_ACCOUNT is copied into a new entity, and the list order is kept.
                return ytList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据项目ID和科目ID取得一体化计划科目关系记录集
        /// </summary>
        /// <param name="account_id">科目ID</param>
        /// <param name="obj_id">项目ID</param>
        /// <returns>一体化计划科目关系记录集</returns>
        public List<YT_ACCOUNTEntity> GetYT_ACCOUNTListByAccountID(int obj_id, int account_id)
        {
            YT_ACCOUNTDAL dal = new YT_ACCOUNTDAL();
            IList<YT_ACCOUNT> ytList = dal.GetYT_ACCOUNTListByAccountID(obj_id, account_id);
            if (ytList != null)
            {
                return ytList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据项目ID和科目ID取得一体化计划科目关系记录集
        /// </summary>
        /// <param name="account_id">科目ID</param>
        /// <param name="obj_id">项目ID</param>
        /// <param name="plan_detail_name">计划明细名称</param>
        /// <returns>一体化计划科目关系记录集</returns>
        public List<YT_ACCOUNTEntity> GetYT_ACCOUNTListByAccountID_new(int obj_id, int account_id, string plan_detail_name)
        {
            YT_ACCOUNTDAL dal = new YT_ACCOUNTDAL();
            // The DAL is called twice with the same arguments; the first result is only tested for
            // null, and the second is the one converted.
            if (dal.GetYT_ACCOUNTListByAccountID_new(obj_id, account_id, plan_detail_name) != null)
            {
                // Rows are mapped by CommonFunction.DataTableToEntity here, not by
                // DataAccessToBussiness as in the two methods above.
                return CommonFunction.DataTableToEntity<YT_ACCOUNTEntity>(dal.GetYT_ACCOUNTListByAccountID_new(obj_id, account_id, plan_detail_name));
            }
            return null;
        }

        /// <summary>
        /// 取得一体化计划科目关系状态
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <param name="account_id">科目ID</param>
        /// <returns>一体化计划科目关系状态记录实体</returns>
        public YT_ACCOUNTEntity GetYTACCOUNTByID(int obj_id, int account_id)
        {
            YT_ACCOUNTDAL dal = new YT_ACCOUNTDAL();
            // As above, the first DAL call only tests for null, and a second call supplies the
            // record that is converted.
            if (dal.GetYTACCOUNTByID(obj_id, account_id) != null)
            {
                return DataAccessToBussiness(dal.GetYTACCOUNTByID(obj_id, account_id));
            }

            return null;
        }

        /// <summary>
        /// 取得一体化计划科目关系状态
        /// </summary>
        /// <param name="yt_id">一体化计划ID</param>
        /// <returns>一体化计划科目关系状态记录实体</returns>
        public YT_ACCOUNTEntity GetYTACCOUNTByYTID(int yt_id)
        {
            YT_ACCOUNTDAL dal = new YT_ACCOUNTDAL();
            if (dal.GetYTACCOUNTByYTID(yt_id) != null)
            {
                // FirstOrDefault keeps only the first mapped row, so a result with no rows also
                // gives null and any rows after the first are ignored.
                return CommonFunction.DataTableToEntity<YT_ACCOUNTEntity>(dal.GetYTACCOUNTByYTID(yt_id)).FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// 根据项目ID、科目ID和流水号取得一体化计划科目关系记录集
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <param name="account_id">科目ID</param>
        /// <param name="glide_no">流水号</param>
        /// <returns>一体化计划科目关系记录集</returns>
        public List<YT_ACCOUNTEntity> GetYT_ACCOUNTListByAID(int obj_id, int account_id,String glide_no)
        {
            YT_ACCOUNTDAL dal = new YT_ACCOUNTDAL();
            // glide_no is passed on as a string together with the two ids, and null is returned
            // when the DAL gives null.
            if (dal.GetYT_ACCOUNTListByAID(obj_id , account_id,glide_no) != null)
            {
                return CommonFunction.DataTableToEntity<YT_ACCOUNTEntity>(dal.GetYT_ACCOUNTListByAID(obj_id, account_id, glide_no));
            }

            return null;

        }


        /// <summary>
        /// 保存一体化计划科目关系状态
        /// </summary>
        /// <param name="lst">一体化计划科目关系状态记录实体列表</param>
        public int UpdateYT_ACCOUNT(List<YT_ACCOUNTEntity> lst)
        {
            int num = 0;
            YT_ACCOUNTDAL dal = new YT_ACCOUNTDAL();
            // Each entity is converted and updated by itself, and the DAL's per-item counts are
            // added up; three items each reporting 1 give 3. An empty list returns 0, and a null
            // list throws when the loop starts.
            foreach (var item in lst)
            {
                num = num + dal.UpdateYT_ACCOUNT(BussinessToDataAccess(item));
            }
           return num;
        }

        /// <summary>
        /// Passes the business entities to the DAL without BussinessToDataAccess conversion and
        /// returns whatever count the DAL reports.
        /// </summary>
        public int CreateYT_ACCOUNT(List<YT_ACCOUNTEntity> lst)
        {
            YT_ACCOUNTDAL dal = new YT_ACCOUNTDAL();
            return dal.CreateYT_ACCOUNT(lst);
        }

        /// <summary>
        /// 把一体化计划科目状态从DataAccess类转换到Bussiness类
        /// </summary>
        /// <param name="yt_account">一体化计划科目关系状态记录实体对象</param>
        /// <returns>一体化计划科目关系状态记录实体对象</returns>
        private YT_ACCOUNTEntity DataAccessToBussiness(YT_ACCOUNT yt_account)
        {
            // Copies the same twelve properties that BussinessToDataAccess copies back, so a round
            // trip keeps exactly these fields; a new property must be added to both methods to
            // survive.
            YT_ACCOUNTEntity entity = new YT_ACCOUNTEntity
            {
                YT_ID = yt_account.YT_ID,
                    DELETE_FLAG = yt_account.DELETE_FLAG,
                    YT_DISPLAY_ID = yt_account.YT_DISPLAY_ID,
                    YT_NAME = yt_account.YT_NAME,
                    ACCOUNT_ID = yt_account.ACCOUNT_ID,
                    OPER_ID = yt_account.OPER_ID,
                    OPER_TIME = yt_account.OPER_TIME,
                    OBJ_ID = yt_account.OBJ_ID,
                    COST_SUM = yt_account.COST_SUM,
                    CHANGE_SUM = yt_account.CHANGE_SUM,
                    SOURCE_TYPE = yt_account.SOURCE_TYPE,
                    APPORTION_SUM = yt_account.APPORTION_SUM
            };
            return entity;
        }

        /// <summary>
        /// 把一体化计划科目状态从bussiness类转换到DataAccess类
        /// </summary>
        /// <param name="entity">一体化计划科目关系状态记录实体对象</param>
        /// <returns>一体化计划关系状态记录实体对象</returns>
        private YT_ACCOUNT BussinessToDataAccess(YT_ACCOUNTEntity entity)
        {
            // Any YT_ACCOUNT property not set here reaches the DAL at its default value.
            YT_ACCOUNT yt_account = new YT_ACCOUNT
            {
                YT_ID = entity.YT_ID,
                    DELETE_FLAG = entity.DELETE_FLAG,
                    YT_DISPLAY_ID = entity.YT_DISPLAY_ID,
                    YT_NAME = entity.YT_NAME,
                    ACCOUNT_ID = entity.ACCOUNT_ID,
                    OPER_ID = entity.OPER_ID,
                    OPER_TIME = entity.OPER_TIME,
                    OBJ_ID = entity.OBJ_ID,
                    COST_SUM = entity.COST_SUM,
                    CHANGE_SUM = entity.CHANGE_SUM,
                    SOURCE_TYPE = entity.SOURCE_TYPE,
                    APPORTION_SUM = entity.APPORTION_SUM
            };
            return yt_account;
        }
    }
}
