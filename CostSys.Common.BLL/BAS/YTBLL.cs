/*
 * Converts planning records between the data-access type YT and the business type YTEntity, and
 * passes reads, inserts, updates and deletes through to YTDAL. Every public method creates its own
 * YTDAL, so no state is shared between calls. Reads map each returned record through
 * DataAccessToBussiness, which also looks up the operator's login name. Writes map back through
 * BussinessToDataAccess. An ID of zero marks a new record, which gets a sequence value before it
 * is inserted.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.DataAccess.Entities.BAS;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// 一体化计划业务逻辑类
    /// </summary>
    public class YTBLL
    {
        /// <summary>
        /// 获取所有一体化计划记录集
        /// </summary>
        /// <returns>一体化计划记录集</returns>
        public List<YTEntity> GetAllYTList()
        {
            YTDAL dal = new YTDAL();
            IList<YT> ytList = dal.GetAllYTList();
            // A null list from the data layer is returned as null, not as an empty list.
            if (ytList != null)
            {
                return ytList.Select(DataAccessToBussiness).ToList();
            }

            return null;
        }

        /// <summary>
        /// 根据一体化计划ID取得一体化计划信息
        /// </summary>
        /// <param name="yt_id">一体化计划ID</param>
        /// <returns>一体化计划信息</returns>
        public YTEntity GetYTByID(int yt_id)
        {
            YTDAL dal = new YTDAL();
            // The record is queried once for this null check and again for the conversion, so a
            // found record costs two lookups.
            if (dal.GetYTByID(yt_id) != null)
            {
                return DataAccessToBussiness(dal.GetYTByID(yt_id));
            }
            return null;
        }

        /// <summary>
        /// 根据一体化计划编码取得一体化计划
        /// </summary>
        /// <param name="display_id">一体化计划编码</param>
        /// <returns>一体化计划信息</returns>
        public YTEntity GetYTByID(string display_id)
        {
            YTDAL dal = new YTDAL();
            // Same pattern as the integer overload, but the lookup is by display code.
            if (dal.GetYTByID(display_id) != null)
            {
                return DataAccessToBussiness(dal.GetYTByID(display_id));
            }
            return null;
        }

        /// <summary>
        /// 保存一体化计划记录
        /// </summary>
        /// <param name="ytEntity">一体化计划记录实体</param>
        /// <param name="id">一体化计划ID</param>
        public int UpdateYT(YTEntity ytEntity, out int id)
        {
            YTDAL dal = new YTDAL();
            // A YT_ID of 0 means the record is not saved yet. It gets the next sequence value,
            // which is written back into ytEntity and returned through id before the insert. Any
            // other ID updates the existing row. The return value is whatever the DAL call
            // returns.
            if (ytEntity.YT_ID == 0)
            {
                ytEntity.YT_ID = new YTDAL().GetSequence();
                id = ytEntity.YT_ID;
                return dal.CreateYT(BussinessToDataAccess(ytEntity));      
            }
            else
            {
                id = ytEntity.YT_ID;
                return dal.UpdateYT(BussinessToDataAccess(ytEntity));
            }

        }

        public int CreateYT(YTEntity ytEntity)
        {
            YTDAL dal = new YTDAL();
            // A new sequence ID is always assigned, replacing any ID already on ytEntity.
            ytEntity.YT_ID = new YTDAL().GetSequence();
            return dal.CreateYT(BussinessToDataAccess(ytEntity));
        }

        /// <summary>
        /// 删除一体化计划记录
        /// </summary>
        /// <param name="yt_idList">一体化计划ID列表</param>
        public int RemoveYT(List<string> yt_idList)
        {
            YTDAL dal = new YTDAL();
            return dal.RemoveYT(yt_idList);
        }
        public int RemoveYT(int yt_id)
        {
            YTDAL dal = new YTDAL();
            return dal.RemoveYT(yt_id);
        }


        /// <summary>
        /// 把一体化计划从DataAccess类转换到Bussiness类
        /// </summary>
        /// <param name="yt">一体化计划记录实体对象</param>
        /// <returns>一体化计划记录实体对象</returns>
        private YTEntity DataAccessToBussiness(YT yt)
        {
            YTEntity entity = new YTEntity
            {
                YT_ID = yt.YT_ID,
                    YT_DISPLAY_ID = yt.YT_DISPLAY_ID,
                    YT_NAME = yt.YT_NAME,
                    OPER_ID = yt.OPER_ID,
                    OPER_TIME = yt.OPER_TIME,
                    OPER_NAME = new USERDAL().GetUSERByID(yt.OPER_ID).LOGIN_NAME
            };
            return entity;
        }

        /// <summary>
        /// 把一体化计划从Bussiness类转换到DataAccess类
        /// </summary>
        /// <param name="entity">一体化计划记录实体对象</param>
        /// <returns>一体化计划记录实体对象</returns>
        private YT BussinessToDataAccess(YTEntity entity)
        {
            // OPER_NAME is not copied, because it comes from the user table and is not part of YT.
            YT yt = new YT
            {
                YT_ID = entity.YT_ID, 
                    YT_DISPLAY_ID = entity.YT_DISPLAY_ID,
                    YT_NAME = entity.YT_NAME,
                    OPER_ID = entity.OPER_ID,
                    OPER_TIME = entity.OPER_TIME
            };
            return yt;
        }
    }
}
