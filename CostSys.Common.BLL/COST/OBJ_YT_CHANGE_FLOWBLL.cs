/*
 * Business layer for change records of OBJ_YT rows. Like the object-level change flow, each record
 * holds old and new building, floor, sale and comprising areas, but it also carries YT_ID, tying
 * the change to one object and YT_ID pair. Each method makes its own OBJ_YT_CHANGE_FLOWDAL and
 * maps in both directions. Saves draw GLIDE_NO from the DAL sequence when it is 0 and report the
 * key back through a ref parameter.
 */
using CostSys.Business.Entities.COST;
using CostSys.Common.DAL.COST;
using CostSys.DataAccess.Entities.COST;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.COST
{
    public class OBJ_YT_CHANGE_FLOWBLL
    {
        public List<OBJ_YT_CHANGE_FLOWEntity> GetAllOBJ_YT_CHANGE_FLOWList()
        {
            OBJ_YT_CHANGE_FLOWDAL obj_yt_change_flowDAL = new OBJ_YT_CHANGE_FLOWDAL();
            var entityList = obj_yt_change_flowDAL.GetAllOBJ_YT_CHANGE_FLOWList();
            // A null DAL result gives null rather than an empty list. Each record is mapped with
            // its own user lookup for the operator name.
            if (entityList != null)
            {
                return entityList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public OBJ_YT_CHANGE_FLOWEntity GetOBJ_YT_CHANGE_FLOWByID(int glide_no)
        {
            OBJ_YT_CHANGE_FLOWDAL obj_yt_change_flowDAL = new OBJ_YT_CHANGE_FLOWDAL();
            // The DAL lookup runs twice, once for the null test and once for the record that is
            // mapped. Null means no record has this glide_no.
            if (obj_yt_change_flowDAL.GetOBJ_YT_CHANGE_FLOWByID(glide_no) != null)
            {
                return DataAccessToBussiness(obj_yt_change_flowDAL.GetOBJ_YT_CHANGE_FLOWByID(glide_no));
            }
            return null;
        }

        public int UpdateOBJ_YT_CHANGE_FLOW(OBJ_YT_CHANGE_FLOWEntity obj_yt_change_flowEntity,ref int id)
        {
            OBJ_YT_CHANGE_FLOWDAL obj_yt_change_flowDAL = new OBJ_YT_CHANGE_FLOWDAL();
            // A GLIDE_NO of 0 marks a new record. A sequence number is drawn, stored in the entity
            // and copied to id before the insert.
            if (obj_yt_change_flowEntity.GLIDE_NO == 0)
            {
                obj_yt_change_flowEntity.GLIDE_NO = new OBJ_YT_CHANGE_FLOWDAL().GetSequence();
                id = obj_yt_change_flowEntity.GLIDE_NO;
                return obj_yt_change_flowDAL.CreateOBJ_YT_CHANGE_FLOW(BussinessToDataAccess(obj_yt_change_flowEntity));
            }
            else
            {
                // For an existing record the caller's GLIDE_NO is echoed back through id
                // unchanged.
                id = obj_yt_change_flowEntity.GLIDE_NO;
                return obj_yt_change_flowDAL.UpdateOBJ_YT_CHANGE_FLOW(BussinessToDataAccess(obj_yt_change_flowEntity));
            }
        }

     

       
        public int CreateOBJ_YT_CHANGE_FLOW(OBJ_YT_CHANGE_FLOWEntity obj_yt_change_flowEntity)
        {
            OBJ_YT_CHANGE_FLOWDAL obj_yt_change_flowDAL = new OBJ_YT_CHANGE_FLOWDAL();
            // The new GLIDE_NO is written into the caller's entity before the insert, so it is
            // readable after the call.
            obj_yt_change_flowEntity.GLIDE_NO = new OBJ_YT_CHANGE_FLOWDAL().GetSequence();
            return obj_yt_change_flowDAL.CreateOBJ_YT_CHANGE_FLOW(BussinessToDataAccess(obj_yt_change_flowEntity));
        }

        private OBJ_YT_CHANGE_FLOWEntity DataAccessToBussiness(OBJ_YT_CHANGE_FLOW obj_yt_change_flow)
        {
            OBJ_YT_CHANGE_FLOWEntity obj_yt_change_flowEntity = new OBJ_YT_CHANGE_FLOWEntity()
            {
                GLIDE_NO = obj_yt_change_flow.GLIDE_NO,
                OBJ_ID = obj_yt_change_flow.OBJ_ID,
                YT_ID=obj_yt_change_flow.YT_ID,
                OLD_BUILDING_AREA = obj_yt_change_flow.OLD_BUILDING_AREA,
                OLD_FLOOR_AREA = obj_yt_change_flow.OLD_FLOOR_AREA,
                OLD_SALE_AREA = obj_yt_change_flow.OLD_SALE_AREA,
                OLD_COMPRISING_AREA = obj_yt_change_flow.OLD_COMPRISING_AREA,
                NEW_BUILDING_AREA = obj_yt_change_flow.NEW_BUILDING_AREA,
                NEW_FLOOR_AREA = obj_yt_change_flow.NEW_FLOOR_AREA,
                NEW_SALE_AREA = obj_yt_change_flow.NEW_SALE_AREA,
                NEW_COMPRISING_AREA = obj_yt_change_flow.NEW_COMPRISING_AREA,
                OPER_ID = obj_yt_change_flow.OPER_ID,
                OPER_TIME = obj_yt_change_flow.OPER_TIME,
                OPER_NAME=new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(obj_yt_change_flow.OPER_ID)?.LOGIN_NAME

            };
            return obj_yt_change_flowEntity;
        }

        private OBJ_YT_CHANGE_FLOW BussinessToDataAccess(OBJ_YT_CHANGE_FLOWEntity entity)
        {
            // Every stored column is copied back from the entity; OPER_NAME is left out because it
            // is filled only on reads.
            OBJ_YT_CHANGE_FLOW obj_yt_change_flow = new OBJ_YT_CHANGE_FLOW()
            {
                GLIDE_NO = entity.GLIDE_NO,
                OBJ_ID = entity.OBJ_ID,
                YT_ID=entity.YT_ID,
                OLD_BUILDING_AREA = entity.OLD_BUILDING_AREA,
                OLD_FLOOR_AREA = entity.OLD_FLOOR_AREA,
                OLD_SALE_AREA = entity.OLD_SALE_AREA,
                OLD_COMPRISING_AREA = entity.OLD_COMPRISING_AREA,
                NEW_BUILDING_AREA = entity.NEW_BUILDING_AREA,
                NEW_FLOOR_AREA = entity.NEW_FLOOR_AREA,
                NEW_SALE_AREA = entity.NEW_SALE_AREA,
                NEW_COMPRISING_AREA = entity.NEW_COMPRISING_AREA,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };
            return obj_yt_change_flow;
        }
    }
}
