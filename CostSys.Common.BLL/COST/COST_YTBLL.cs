/*
 * Business layer for OBJ_YT rows, each with its own ID, an OBJ_ID and YT_ID pair, four area
 * figures and a share type. Every method creates an OBJ_YTDAL, forwards to it, and maps results
 * through the private converters or CommonFunction.DataTableToEntity. UpdateOBJ_YT chooses insert
 * or update from both the ID and whether the OBJ_ID and YT_ID pair is already stored, and reports
 * the key through its ref parameter. Lookups return null when the DAL yields nothing.
 */
using CostSys.Business.Entities.COST;
using CostSys.Common.DAL.COST;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.COST;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.COST
{
    public class OBJ_YTBLL
    {

        /// <summary>
        /// 获取所有OBJ_YT列表
        /// </summary>
        /// <returns></returns>
        public List<OBJ_YTEntity> GetAllOBJ_YTList()
        {
            OBJ_YTDAL obj_ytDAL = new OBJ_YTDAL();
            var entityList = obj_ytDAL.GetAllOBJ_YTList();
            if (entityList != null)
            {
                // Null from the DAL gives null, not an empty list. Each row is mapped through
                // DataAccessToBussiness, which does one user lookup per row.
                return entityList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }


        /// <summary>
        /// 按id获取一条OBJ_YT记录
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public OBJ_YTEntity GetOBJ_YTByID(int id)
        {
            OBJ_YTDAL obj_ytDAL = new OBJ_YTDAL();
            // The DAL is queried once for the null test and once more for the row that is mapped.
            if (obj_ytDAL.GetOBJ_YTByID(id) != null)
            {
                return DataAccessToBussiness(obj_ytDAL.GetOBJ_YTByID(id));
            }
            return null;
        }

        /// <summary>
        /// 按yt_id 计数
        /// </summary>
        /// <param name="yt_id"></param>
        /// <returns></returns>
        public int GetCountByYTID(int yt_id)
        {
            OBJ_YTDAL obj_ytDAL = new OBJ_YTDAL();
           // Returns the DAL's count for yt_id unchanged.
           return obj_ytDAL.GetCountByYTID(yt_id);
        }
        public List<OBJ_YTEntity2> GetObj_YTByDID(int obj_id)
        {
            OBJ_YTDAL obj_ytDAL = new OBJ_YTDAL();
            // Calls the DAL's one-argument GetObj_YTByOID and converts its rows to OBJ_YTEntity2,
            // not OBJ_YTEntity.
            if (obj_ytDAL.GetObj_YTByOID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<OBJ_YTEntity2>( obj_ytDAL.GetObj_YTByOID(obj_id));
            }
            return null;
        }


        public List<OBJ_YTEntity> GetObj_YTByOID(int obj_id,int id)
        {
            OBJ_YTDAL obj_ytDAL = new OBJ_YTDAL();
            // Uses the DAL's two-argument overload and converts the rows with DataTableToEntity
            // instead of the field mapper.
            if (obj_ytDAL.GetObj_YTByOID(obj_id,id) != null)
            {
                return CommonFunction.DataTableToEntity<OBJ_YTEntity>(obj_ytDAL.GetObj_YTByOID(obj_id,id));
            }
            return null;
        }
        /// <summary>
        /// 按obj_id和yt_id获取一条OBJ_YT记录
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="yt_id"></param>
        /// <returns></returns>
        public OBJ_YTEntity GetOBJ_YTByOYID(int obj_id,int yt_id)
        {
            OBJ_YTDAL obj_ytDAL = new OBJ_YTDAL();
            // This pair lookup is also what UpdateOBJ_YT uses to decide whether a row already
            // exists.
            if (obj_ytDAL.GetOBJ_YTByOYID(obj_id,yt_id) != null)
            {
                return DataAccessToBussiness(obj_ytDAL.GetOBJ_YTByOYID(obj_id,yt_id));
            }
            return null;
        }

       

        /// <summary>
        /// 更新OBJ_YT记录
        /// </summary>
        /// <param name="obj_ytEntity">更新对像</param>
        /// <param name="id">返回id</param>
        /// <returns></returns>
        public int UpdateOBJ_YT(OBJ_YTEntity obj_ytEntity, ref int id)
        {
            OBJ_YTDAL obj_ytDAL = new OBJ_YTDAL();
            // Insert happens only when the ID is 0 and no row is stored for this OBJ_ID and YT_ID
            // pair. Every other case takes the update branch with the entity's ID as given; for
            // example, ID 0 with OBJ_ID 5 and YT_ID 3 already stored goes to UpdateOBJ_YT with ID
            // 0, and id is set to 0.
            if (obj_ytEntity.ID == 0 && obj_ytDAL.GetOBJ_YTByOYID(obj_ytEntity.OBJ_ID,obj_ytEntity.YT_ID)==null)
            {
                // The new sequence value is written into the entity and into id before the insert,
                // so the caller sees the stored key.
                obj_ytEntity.ID = new OBJ_YTDAL().GetSequence();
                id = obj_ytEntity.ID;
                return obj_ytDAL.CreateOBJ_YT(BussinessToDataAccess(obj_ytEntity));
            }
            else
            {
                id = obj_ytEntity.ID;
                return obj_ytDAL.UpdateOBJ_YT(BussinessToDataAccess(obj_ytEntity));
            }
        }

        /// <summary>
        /// 创建OBJ_YT记录
        /// </summary>
        /// <param name="obj_ytEntity">创建OBJ_YT对像</param>
        /// <returns></returns>
        public int CreateOBJ_YT(OBJ_YTEntity obj_ytEntity)
        {
            OBJ_YTDAL obj_ytDAL = new OBJ_YTDAL();
            // Unlike UpdateOBJ_YT, no check for an existing OBJ_ID and YT_ID pair is made before
            // inserting. The new ID is written into the caller's entity.
            obj_ytEntity.ID = new OBJ_YTDAL().GetSequence();
            return obj_ytDAL.CreateOBJ_YT(BussinessToDataAccess(obj_ytEntity));
        }


        /// <summary>
        /// 删除OBJ_YT记录
        /// </summary>
        /// <param name="idList">主键列表</param>
        /// <returns></returns>
        public int RemoveOBJ_YT(List<string> idList)
        {
            // The keys are passed as strings to the DAL, and its result is returned.
            return new OBJ_YTDAL().RemoveOBJ_YT(idList);
        }




        /// <summary>
        /// DataAcces对像转换成Bussiness对像
        /// </summary>
        /// <param name="obj_yt"></param>
        /// <returns></returns>
        private OBJ_YTEntity DataAccessToBussiness(OBJ_YT obj_yt)
        {
            
            // OPER_NAME is read straight off the USERDAL lookup for OPER_ID, so mapping relies on
            // a user existing for that id.
            OBJ_YTEntity obj_ytEntity = new OBJ_YTEntity()
            {
                ID = obj_yt.ID,
                OBJ_ID = obj_yt.OBJ_ID,
                YT_ID = obj_yt.YT_ID,
                BUILDING_AREA = obj_yt.BUILDING_AREA,
                FLOOR_AREA = obj_yt.FLOOR_AREA,
                SALE_AREA = obj_yt.SALE_AREA,
                COMPRISING_AREA = obj_yt.COMPRISING_AREA,
                SHARE_TYPE = obj_yt.SHARE_TYPE,
                OPER_ID = obj_yt.OPER_ID,
                OPER_TIME = obj_yt.OPER_TIME,
                OPER_NAME=new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(obj_yt.OPER_ID).LOGIN_NAME    
            };
            return obj_ytEntity;
        }



        /// <summary>
        /// Business对像转换成DataAccess对像
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private OBJ_YT BussinessToDataAccess(OBJ_YTEntity entity)
        {
            // Mirrors DataAccessToBussiness, except that OPER_NAME is not written back because it
            // exists only on reads.
            OBJ_YT obj_yt = new OBJ_YT()
            {
                ID = entity.ID,
                OBJ_ID = entity.OBJ_ID,
                YT_ID = entity.YT_ID,
                BUILDING_AREA = entity.BUILDING_AREA,
                FLOOR_AREA = entity.FLOOR_AREA,
                SALE_AREA = entity.SALE_AREA,
                COMPRISING_AREA = entity.COMPRISING_AREA,
                SHARE_TYPE = entity.SHARE_TYPE,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };
            return obj_yt;
        }

       
    }
}
