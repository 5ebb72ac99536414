/*
 * Reads, saves and removes management-system records through MANAGEMENTSYSTEMDAL, converting
 * between MANAGEMENTSYSTEM and MANAGEMENTSYSTEMEntity with the two private mappers. List and
 * single reads return null when the DAL does, not an empty result. UpdateMANAGEMENTSYSTEM treats
 * an ID of 0 as a new record: it takes the next ID from the DAL sequence and inserts. Any other ID
 * updates the record. Removal goes straight to the DAL, either by a list of string IDs or by a
 * single int ID.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class MANAGEMENTSYSTEMBLL
    {
        #region MANAGEMENTSYSTEM_Business

        /// <summary>
        /// 获得MANAGEMENTSYSTEM列表
        /// </summary>
        public List<MANAGEMENTSYSTEMEntity> GetAllList()
        {
            MANAGEMENTSYSTEMDAL Dal = new MANAGEMENTSYSTEMDAL();
            IList<MANAGEMENTSYSTEM> list = Dal.GetAllList();
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 查询MANAGEMENTSYSTEM列表
        /// </summary>
        public List<MANAGEMENTSYSTEMEntity> GetAllList(string delete_flag)
        {
            MANAGEMENTSYSTEMDAL Dal = new MANAGEMENTSYSTEMDAL();
            // delete_flag is handed to the DAL as the filter, and a null list from the DAL comes
            // back as null.
            IList<MANAGEMENTSYSTEM> list = Dal.GetAllList(delete_flag);
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据id查询MANAGEMENTSYSTEM列表
        /// </summary>
        public MANAGEMENTSYSTEMEntity GetMANAGEMENTSYSTEMByID(string id)
        {
            MANAGEMENTSYSTEMDAL Dal = new MANAGEMENTSYSTEMDAL();
            // The DAL lookup is issued twice, first for the null test and then for the conversion.
            if (Dal.GetMANAGEMENTSYSTEMByID(id) != null)
            {
                return DataAccessToBussiness(Dal.GetMANAGEMENTSYSTEMByID(id));
            }
            return null;
        }



        /// <summary>
        /// 修改MANAGEMENTSYSTEM
        /// </summary>
        public int UpdateMANAGEMENTSYSTEM(MANAGEMENTSYSTEMEntity MSEntity,ref int id)
        {
            MANAGEMENTSYSTEMDAL Dal = new MANAGEMENTSYSTEMDAL();
            // ID 0 marks a new record; the generated ID is written into the caller's entity before
            // the insert and is also copied to id.
            if (MSEntity.ID == 0)
            {
                //添加
                MSEntity.ID = new MANAGEMENTSYSTEMDAL().GetSequence();
                id = MSEntity.ID;
                return Dal.CreateMANAGEMENTSYSTEM(BussinessToDataAccess(MSEntity));
            }
            else
            {
                //修改
                id = MSEntity.ID;
                // On update the entity's own ID is reported through id, so both paths fill it.
                return Dal.UpdateMANAGEMENTSYSTEM(BussinessToDataAccess(MSEntity));
            } 
           

        }
        /// <summary>
        /// 删除MANAGEMENTSYSTEM
        /// </summary>
        public int RemoveMANAGEMENTSYSTEM(List<string> idList)
        {
            // The DAL's int result is returned unchanged.
            return new MANAGEMENTSYSTEMDAL().RemoveMANAGEMENTSYSTEM(idList);
        }
        /// <summary>
        /// 删除MANAGEMENTSYSTEM
        /// </summary>
        public int RemoveMANAGEMENTSYSTEM(int id)
        {
            return new MANAGEMENTSYSTEMDAL().RemoveMANAGEMENTSYSTEM(id);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Maps the four fields one to one; both mappers must change together when a column is
        /// added.
        /// </summary>
        private MANAGEMENTSYSTEMEntity DataAccessToBussiness(MANAGEMENTSYSTEM managementsystem)
        {
            MANAGEMENTSYSTEMEntity entity = new MANAGEMENTSYSTEMEntity()
            {
                ID = managementsystem.ID,
                DISPLAY_ID = managementsystem.DISPLAY_ID,
                SYSTEM_NAME = managementsystem.SYSTEM_NAME,
                DELETE_FLAG = managementsystem.DELETE_FLAG
            };
            return entity;
        }
        private MANAGEMENTSYSTEM BussinessToDataAccess(MANAGEMENTSYSTEMEntity entity)
        {
            MANAGEMENTSYSTEM managementsystem = new MANAGEMENTSYSTEM()
            {
                ID = entity.ID,
                DISPLAY_ID = entity.DISPLAY_ID,
                SYSTEM_NAME = entity.SYSTEM_NAME,
                DELETE_FLAG = entity.DELETE_FLAG
            };
            return managementsystem;
        }
        #endregion
    }
}
