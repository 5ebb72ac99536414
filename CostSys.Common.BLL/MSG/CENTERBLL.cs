/*
 * Reads and writes in-site messages (CENTER) through CENTERDAL, mapping between the DAL type and
 * CENTEREntity. Reads return null when the DAL returns null, and creating a message takes its
 * GLIDE_NO from the DAL sequence. UpdateCENTER with a ref ID acts as an upsert, choosing insert or
 * update by whether GLIDE_NO is zero. The list-based methods pass message numbers straight to the
 * DAL. Only five fields cross the mapping in either direction.
 */
using CostSys.Business.Entities.MSG;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.MSG;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.BLL.MSG
{
    public class CENTERBLL
    {
        /// <summary>
        /// 获取信件信息列表
        /// </summary>
        public List<CENTEREntity> GetAllCENTERList()
        {
            var config = new CostSys.Common.DAL.MSG.CENTERDAL();
             System.Collections.Generic.IList<CostSys.DataAccess.Entities.MSG.CENTER> dtMailInfo = config.GetAllCENTERList();
            if (dtMailInfo != null)
            {
                // Each DAL row is mapped with DataAccessToBussiness. An empty DAL list gives an
                // empty list, not null.
                return dtMailInfo.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据账户ID获取站内信信息
        /// </summary>
        /// <param name="user_id">账户ID</param>
        /// <returns></returns>
        public List<CostSys.Business.Entities.MSG.CENTEREntity> GetCENTERListByUID(int user_id)
        {
            var config = new CostSys.Common.DAL.MSG.CENTERDAL();
             System.Collections.Generic.IList<CostSys.DataAccess.Entities.MSG.CENTER> dtMailInfo = config.GetCENTERListByUID(user_id);
            if (dtMailInfo != null)
            {
                return dtMailInfo.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据站内信ID获取信件信息
        /// </summary>
        public CENTEREntity GetCENTERByID(int glide_no)
        {
            var config = new CostSys.Common.DAL.MSG.CENTERDAL();
            // GetCENTERByID runs twice: once for the null test and once for the mapping.
            if (config.GetCENTERByID(glide_no) != null)
            {
                return DataAccessToBussiness(config.GetCENTERByID(glide_no));
            }
            return null;
        }

        /// <summary>
        /// 更新信件信息
        /// </summary>
        public int UpdateCENTER(CostSys.Business.Entities.MSG.CENTEREntity centerEntity, ref int id)
        {
            var config = new CostSys.Common.DAL.MSG.CENTERDAL();
            // Zero marks a message not yet stored. For example, an entity with GLIDE_NO 0 gets the
            // next sequence value, say 57, is inserted, and id comes back as 57. Any other value
            // updates the row with that number and echoes it in id.
            if (centerEntity.GLIDE_NO==0)
            {
                centerEntity.GLIDE_NO = new CostSys.Common.DAL.MSG.CENTERDAL().GetSequence();
                id = centerEntity.GLIDE_NO;
                return config.CreateCENTER(BussinessToDataAccess(centerEntity));
            }
            else
            {
                id = centerEntity.GLIDE_NO;
                return config.UpdateCENTER(BussinessToDataAccess(centerEntity));
            }
        }

        /// <summary>
        /// 更新信件信息
        /// </summary>
        public int UpdateCENTER(List<string> glide_noList)
        {
            // This batch form takes message numbers as strings. What it changes on those rows is
            // decided entirely by CENTERDAL.
            var config = new CostSys.Common.DAL.MSG.CENTERDAL();
            return config.UpdateCENTER(glide_noList);
        }

        /// <summary>
        /// 更新消息状态(K2回调 K2_Flag=3: 消息中心status筛选)
        /// </summary>
        public int UpdateCENTER_STATE(string state, string url, string userName)
        {
            var config = new CostSys.Common.DAL.MSG.CENTERDAL();
            return config.UpdateCENTER_STATE(state, url, userName);
        }

        /// <summary>
        /// 插入信件信息
        /// </summary>
        public int CreateCENTER(CostSys.Business.Entities.MSG.CENTEREntity centerEntity)
        {
            var config = new CostSys.Common.DAL.MSG.CENTERDAL();
            // GLIDE_NO is always overwritten here, so any number already set on the entity is
            // discarded.
            centerEntity.GLIDE_NO = new CostSys.Common.DAL.MSG.CENTERDAL().GetSequence();
            return config.CreateCENTER(BussinessToDataAccess(centerEntity));
        }

        /// <summary>
        /// 删除站内信信息
        /// </summary>
        public int RemoveCENTER(List<string> glide_noList)
        {
            var config = new CostSys.Common.DAL.MSG.CENTERDAL();
            // Removes messages by a list of number strings and returns whatever int the DAL
            // reports.
            return config.RemoveCENTER(glide_noList);
        }

        private CostSys.Business.Entities.MSG.CENTEREntity DataAccessToBussiness(CostSys.DataAccess.Entities.MSG.CENTER center)
        {
            // Only GLIDE_NO, SEE_FLAG, MSG_CONTENT, IMG_INDEX and SEND_PERSON are copied, here and
            // in BussinessToDataAccess. Any other property stays at its default on both sides.
            var centerEntity = new CostSys.Business.Entities.MSG.CENTEREntity
            {
                GLIDE_NO = center.GLIDE_NO,
                SEE_FLAG = center.SEE_FLAG,
                MSG_CONTENT=center.MSG_CONTENT,
                IMG_INDEX=center.IMG_INDEX,
                SEND_PERSON=center.SEND_PERSON
            };
            return centerEntity;

        }

        private CostSys.DataAccess.Entities.MSG.CENTER BussinessToDataAccess(CostSys.Business.Entities.MSG.CENTEREntity entity)
        {
            var center = new CostSys.DataAccess.Entities.MSG.CENTER
            {
                GLIDE_NO = entity.GLIDE_NO,
                SEE_FLAG = entity.SEE_FLAG,
                MSG_CONTENT = entity.MSG_CONTENT,
                IMG_INDEX = entity.IMG_INDEX,
                SEND_PERSON = entity.SEND_PERSON
            };
            return center;
        }

    }
}
