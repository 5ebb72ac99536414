/*
 * Manages mid-account records through MID_ACCOUNTDAL, mapping between MID_ACCOUNT and
 * MID_ACCOUNTEntity. The single read and the full-list read use the private field-by-field
 * mappers. The company and object lookups instead pass the DAL result through
 * CommonFunction.DataTableToEntity. Saves choose insert or update by whether MID_ACCOUNT_ID is 0,
 * and CreateMID_ACCOUNT always inserts with a freshly generated ID. Each read returns null when
 * the DAL returns null.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.BAS
{
    public class MID_ACCOUNTBLL
    {
        #region MID_ACCOUNT_Business

        /// <summary>
        /// 获得MID_ACCOUNT列表
        /// </summary>
        public List<MID_ACCOUNTEntity> GetAllMID_ACCOUNTList()
        {
            MID_ACCOUNTDAL Dal = new MID_ACCOUNTDAL();
            IList<MID_ACCOUNT> list = Dal.GetAllMID_ACCOUNTList();
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据id查询MID_ACCOUNT列表
        /// </summary>
        public MID_ACCOUNTEntity GetMID_ACCOUNTByID(int mid_account_id)
        {
            MID_ACCOUNTDAL Dal = new MID_ACCOUNTDAL();
            // The lookup runs twice, once for the null test and once for the value that is
            // converted.
            if (Dal.GetMID_ACCOUNTByID(mid_account_id) != null)
            {
                return DataAccessToBussiness(Dal.GetMID_ACCOUNTByID(mid_account_id));
            }
            return null;
        }


        /// <summary>
        /// 根据id查询MID_ACCOUNTList列表
        /// </summary>
        public List<MID_ACCOUNTEntity> GetMID_ACCOUNTLISTbyCid(int company_id)
        {
            MID_ACCOUNTDAL Dal = new MID_ACCOUNTDAL();
            // This result goes through the generic DataTableToEntity conversion, so its field
            // mapping depends on that helper and not on DataAccessToBussiness; the DAL query is
            // also issued twice.
            if (Dal.GetMID_ACCOUNTLISTbyCid(company_id) != null)
            {
                return CommonFunction.DataTableToEntity<MID_ACCOUNTEntity>(Dal.GetMID_ACCOUNTLISTbyCid(company_id));
            }
            return null;
        }

        /// <summary>
        /// 根据对象检索中科目查询MID_ACCOUNTList列表
        /// </summary>
        public List<MID_ACCOUNTEntity> GetMID_ACCOUNTListByOBJ_ID(int obj_id)
        {
            MID_ACCOUNTDAL Dal = new MID_ACCOUNTDAL();
            // Follows the same pattern as GetMID_ACCOUNTLISTbyCid, keyed by obj_id.
            if (Dal.GetMID_ACCOUNTListByOBJ_ID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<MID_ACCOUNTEntity>(Dal.GetMID_ACCOUNTListByOBJ_ID(obj_id));
            }
            return null;
        }



        /// <summary>
        /// 修改MID_ACCOUNT
        /// </summary>
        public int UpdateMID_ACCOUNT(MID_ACCOUNTEntity mid_accountEntity,ref int id)
        {
            MID_ACCOUNTDAL Dal = new MID_ACCOUNTDAL();
            // A MID_ACCOUNT_ID of 0 means a new record: the caller's entity receives the sequence
            // value, which is also returned through id.
            if (mid_accountEntity.MID_ACCOUNT_ID == 0)
            {
                //添加
                mid_accountEntity.MID_ACCOUNT_ID = new MID_ACCOUNTDAL().GetSequence();
                id = mid_accountEntity.MID_ACCOUNT_ID;
                return Dal.CreateMID_ACCOUNT(BussinessToDataAccess(mid_accountEntity));
            }
            else
            {
                //修改
                id = mid_accountEntity.MID_ACCOUNT_ID;
                // A non-zero ID updates the existing record, and id already holds that ID.
                return Dal.UpdateMID_ACCOUNT(BussinessToDataAccess(mid_accountEntity));
            } 
            

        }

        /// <summary>
        /// 添加科目
        /// </summary>
        public int CreateMID_ACCOUNT(MID_ACCOUNTEntity mid_accountEntity)
        {
            MID_ACCOUNTDAL Dal = new MID_ACCOUNTDAL();
            // Any ID already on the entity is overwritten by the sequence value, and callers read
            // the new ID from the entity because no parameter returns it.
            mid_accountEntity.MID_ACCOUNT_ID = new MID_ACCOUNTDAL().GetSequence();
            return Dal.CreateMID_ACCOUNT(BussinessToDataAccess(mid_accountEntity));
        }

        /// <summary>
        /// 删除MID_ACCOUNT
        /// </summary>
        public int RemoveMID_ACCOUNT(List<string> mid_account_idList)
        {
            // Hands the string ID list straight to the DAL and returns its int result unchanged.
            return new MID_ACCOUNTDAL().RemoveMID_ACCOUNT(mid_account_idList);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Copies the four fields, including MID_ACCOUNT_PAR_ID, one to one; keep it in step with
        /// BussinessToDataAccess.
        /// </summary>
        private MID_ACCOUNTEntity DataAccessToBussiness(MID_ACCOUNT mid_account)
        {
            MID_ACCOUNTEntity entity = new MID_ACCOUNTEntity()
            {
                MID_ACCOUNT_ID = mid_account.MID_ACCOUNT_ID,
                MID_ACCOUNT_DISPLAY_ID = mid_account.MID_ACCOUNT_DISPLAY_ID,
                MID_ACCOUNT_NAME = mid_account.MID_ACCOUNT_NAME,
                MID_ACCOUNT_PAR_ID = mid_account.MID_ACCOUNT_PAR_ID
            };
            return entity;
        }
        private MID_ACCOUNT BussinessToDataAccess(MID_ACCOUNTEntity entity)
        {
            MID_ACCOUNT mid_account = new MID_ACCOUNT()
            {
                MID_ACCOUNT_ID = entity.MID_ACCOUNT_ID,
                MID_ACCOUNT_DISPLAY_ID = entity.MID_ACCOUNT_DISPLAY_ID,
                MID_ACCOUNT_NAME = entity.MID_ACCOUNT_NAME,
                MID_ACCOUNT_PAR_ID = entity.MID_ACCOUNT_PAR_ID
            };
            return mid_account;
        }
        #endregion
    }
}
