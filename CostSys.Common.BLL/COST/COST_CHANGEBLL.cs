/*
 * Business layer for area-change records of an object, whose entity carries old and new building,
 * floor, sale and comprising areas. Each call creates an OBJ_CHANGE_FLOWDAL, forwards to it and
 * maps between OBJ_CHANGE_FLOW and OBJ_CHANGE_FLOWEntity. UpdateOBJ_CHANGE_FLOW inserts with a
 * fresh sequence number when GLIDE_NO is 0 and reports the stored key through its ref parameter.
 * The two ByNO write methods pass a K2 flag and time. GetOBJ_CHANGE_FLOWByNO returns K2 header
 * objects rather than change entities.
 */
using CostSys.Business.Entities.COST;
using CostSys.Business.Entities.K2;
using CostSys.Common.DAL.COST;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.COST;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.COST
{
    public class OBJ_CHANGE_FLOWBLL
    {
        public List<OBJ_CHANGE_FLOWEntity> GetAllOBJ_CHANGE_FLOWList()
        {
            OBJ_CHANGE_FLOWDAL obj_change_flowDAL = new OBJ_CHANGE_FLOWDAL();
            var entityList = obj_change_flowDAL.GetAllOBJ_CHANGE_FLOWList();
            // A null DAL result gives null, not an empty list. Each record then goes through
            // DataAccessToBussiness, which makes one user lookup per record.
            if (entityList != null)
            {
                return entityList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public OBJ_CHANGE_FLOWEntity GetOBJ_CHANGE_FLOWByID(int glide_no)
        {
            OBJ_CHANGE_FLOWDAL obj_change_flowDAL = new OBJ_CHANGE_FLOWDAL();
            // The DAL is queried once for the null test and again for the record that is mapped.
            // Null means no record has this glide_no.
            if (obj_change_flowDAL.GetOBJ_CHANGE_FLOWByID(glide_no) != null)
            {
                return DataAccessToBussiness(obj_change_flowDAL.GetOBJ_CHANGE_FLOWByID(glide_no));
            }
            return null;
        }

        public OBJ_CHANGE_FLOWEntity GetOBJ_CHANGE_FLOWByOID(int obj_id)
        {
            OBJ_CHANGE_FLOWDAL obj_change_flowDAL = new OBJ_CHANGE_FLOWDAL();
            // Same two-query pattern keyed by obj_id; the one record the DAL returns for the
            // object is mapped.
            if (obj_change_flowDAL.GetOBJ_CHANGE_FLOWByOID(obj_id) != null)
            {
                return DataAccessToBussiness(obj_change_flowDAL.GetOBJ_CHANGE_FLOWByOID(obj_id));
            }
            return null;
        }

        public List<header> GetOBJ_CHANGE_FLOWByNO(int glide_no)
        {
            OBJ_CHANGE_FLOWDAL obj_change_flowDAL = new OBJ_CHANGE_FLOWDAL();
            if (obj_change_flowDAL.GetOBJ_CHANGE_FLOWByNO(glide_no) != null)
            {
             
                // The DAL's rows become K2 header objects through DataTableToEntity, not through
                // the field mapper.
                return CommonFunction.DataTableToEntity<header>(obj_change_flowDAL.GetOBJ_CHANGE_FLOWByNO(glide_no));
            }
            return null;
        }

        public int UpdateOBJ_CHANGE_FLOW(OBJ_CHANGE_FLOWEntity obj_change_flowEntity, ref int id)
        {
            OBJ_CHANGE_FLOWDAL obj_change_flowDAL = new OBJ_CHANGE_FLOWDAL();
            // A GLIDE_NO of 0 means not yet stored. A new number is drawn from the DAL sequence
            // and written into both the entity and id before the insert, so the caller learns the
            // key on either branch.
            if (obj_change_flowEntity.GLIDE_NO == 0)
            {
                obj_change_flowEntity.GLIDE_NO = new OBJ_CHANGE_FLOWDAL().GetSequence();
                id = obj_change_flowEntity.GLIDE_NO;
                return obj_change_flowDAL.CreateOBJ_CHANGE_FLOW(BussinessToDataAccess(obj_change_flowEntity));
            }
            else
            {
                id = obj_change_flowEntity.GLIDE_NO;
                return obj_change_flowDAL.UpdateOBJ_CHANGE_FLOW(BussinessToDataAccess(obj_change_flowEntity));
            }
        }
        public int UpdateOBJ_CHANGE_FLOWByNO(int glide_no, string k2_flag, string k2_time)
        {

            // Forwards glide_no, k2_flag and k2_time unchanged. ApprovalOBJ_CHANGE_FLOWByNO below
            // sends the same arguments to a different DAL method, so any difference between the
            // two lies in the DAL.
            return new OBJ_CHANGE_FLOWDAL().UpdateOBJ_CHANGE_FLOWByNO(glide_no, k2_flag, k2_time);
       
            
            
        }

        public int ApprovalOBJ_CHANGE_FLOWByNO(int glide_no, string k2_flag, string k2_time)
        {
           
            return new OBJ_CHANGE_FLOWDAL().ApprovalOBJ_CHANGE_FLOWByNO(glide_no, k2_flag, k2_time);
        }
        public int CreateOBJ_CHANGE_FLOW(OBJ_CHANGE_FLOWEntity obj_change_flowEntity)
        {
            OBJ_CHANGE_FLOWDAL obj_change_flowDAL = new OBJ_CHANGE_FLOWDAL();
            // As in UpdateOBJ_CHANGE_FLOW, the sequence value is written into the caller's entity,
            // so it carries the new GLIDE_NO after the call.
            obj_change_flowEntity.GLIDE_NO = new OBJ_CHANGE_FLOWDAL().GetSequence();
            return obj_change_flowDAL.CreateOBJ_CHANGE_FLOW(BussinessToDataAccess(obj_change_flowEntity));
        }

        private OBJ_CHANGE_FLOWEntity DataAccessToBussiness(OBJ_CHANGE_FLOW obj_change_flow)
        {
            // OPER_NAME comes from looking up OPER_ID through USERDAL and reading LOGIN_NAME
            // straight off the result, so mapping relies on a user existing for that id.
            OBJ_CHANGE_FLOWEntity obj_change_flowEntity = new OBJ_CHANGE_FLOWEntity()
            {
                GLIDE_NO = obj_change_flow.GLIDE_NO,
                OBJ_ID = obj_change_flow.OBJ_ID,
                OLD_BUILDING_AREA = obj_change_flow.OLD_BUILDING_AREA,
                OLD_FLOOR_AREA = obj_change_flow.OLD_FLOOR_AREA,
                OLD_SALE_AREA = obj_change_flow.OLD_SALE_AREA,
                OLD_COMPRISING_AREA = obj_change_flow.OLD_COMPRISING_AREA,
                NEW_BUILDING_AREA = obj_change_flow.NEW_BUILDING_AREA,
                NEW_FLOOR_AREA = obj_change_flow.NEW_FLOOR_AREA,
                NEW_SALE_AREA = obj_change_flow.NEW_SALE_AREA,
                NEW_COMPRISING_AREA = obj_change_flow.NEW_COMPRISING_AREA,
                OPER_ID = obj_change_flow.OPER_ID,
                OPER_TIME = obj_change_flow.OPER_TIME,
                OPER_NAME=new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(obj_change_flow.OPER_ID).LOGIN_NAME

            };
            return obj_change_flowEntity;
        }

        private OBJ_CHANGE_FLOW BussinessToDataAccess(OBJ_CHANGE_FLOWEntity entity)
        {
            // Writes back every stored column; the looked-up OPER_NAME is not copied, since it is
            // only filled on reads.
            OBJ_CHANGE_FLOW obj_change_flow = new OBJ_CHANGE_FLOW()
            {
                GLIDE_NO = entity.GLIDE_NO,
                OBJ_ID = entity.OBJ_ID,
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
            return obj_change_flow;
        }


    }
}
