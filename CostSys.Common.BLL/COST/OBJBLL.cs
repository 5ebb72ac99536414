/*
 * Business layer for project and company records over OBJDAL. Each query method creates its own
 * OBJDAL and calls the matching data method. It returns either OBJ objects mapped through
 * DataAccessToBussiness or a table turned into a typed list by CommonFunction.DataTableToEntity. A
 * null from the data layer is passed on as null, not as an empty list. UpdateOBJ is the only
 * method that also records area changes: it writes an OBJ_CHANGE_FLOW row through
 * OBJ_CHANGE_FLOWBLL before it inserts or updates the record.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Business.Entities.COST;
using CostSys.Common.DAL.BAS;
using CostSys.Common.DAL.COST;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.COST;
using System.Collections.Generic;
using System.Linq;


namespace CostSys.Common.BLL.COST
{
    /// <summary>
    /// Has no fields, so no state is shared between calls and each method works only with the
    /// OBJDAL it creates.
    /// </summary>
    public class OBJBLL
    {

        #region "得到所有项目、公司信息"
        public List<OBJEntity> GetAllOBJList()
        {
            OBJDAL dal = new OBJDAL();
            IList<OBJ> objList = dal.GetAllOBJList();
            if (objList != null)
            {
                // The method group maps each OBJ, and DataAccessToBussiness calls
                // USERDAL.GetUSERByID once per row to fill OPER_NAME, so a list of N rows makes N
                // user lookups.
                return objList.Select<OBJ, OBJEntity>(DataAccessToBussiness).ToList();
            }
            return null;
        }
        #endregion

        #region "根据Obj_ID得到单个项目、公司信息"
        public OBJEntity GetOBJByID(int obj_id)
        {
            OBJDAL dal = new OBJDAL();
            // The lookup is called twice, once to test for null and again to get the object that
            // is mapped.
            if (dal.GetOBJByID(obj_id) != null)
            {
                return DataAccessToBussiness(dal.GetOBJByID(obj_id));
            }
            return null;

        }
        #endregion

        #region "根据Display_ID得到单个项目、公司信息"
        public OBJEntity GetOBJByDisplayID(string display_id)
        {
            OBJDAL dal = new OBJDAL();
            // Same two-call pattern as GetOBJByID, keyed by the display id string.
            if (dal.GetObjByDisplayID(display_id) != null)
            {
                return DataAccessToBussiness(dal.GetObjByDisplayID(display_id));
            }
            return null;

        }
        #endregion

        #region "取得1级分类"
        public List<OBJEntity3> GetOBJByOID(int obj_id)
        {
            OBJDAL dal = new OBJDAL();
            if (dal.GetOBJByOID(obj_id) != null)
            {
                // The data method returns a table here, which DataTableToEntity converts into
                // OBJEntity3 rows. It is also called twice.
                return CommonFunction.DataTableToEntity<OBJEntity3>(dal.GetOBJByOID(obj_id));
            }
            return null;

        }
        #endregion

        #region "取得1级分类"
        public List<OBJEntity3> GetOBJByCID2(int company_id)
        {
            OBJDAL dal = new OBJDAL();
            // Same as GetOBJByOID, but the company id selects the rows.
            if (dal.GetOBJByCID2(company_id) != null)
            {
                return CommonFunction.DataTableToEntity<OBJEntity3>(dal.GetOBJByCID2(company_id));
            }
            return null;

        }
        #endregion

        #region 根据usernam得到该用户所有有权限查看的物业
        /// <summary>
        /// 根据usernam得到该用户所有物业信息
        /// </summary>
        /// <param name="username"></param>
        /// <param name="obj_type"></param>
        public List<UserLoginObjEntity> GetUserLoginObj(string username, string obj_type)
        {
            OBJDAL dal = new OBJDAL();
            // The result is kept in dt, so the data method runs only once, unlike the lookups
            // above.
            var dt = dal.GetUserLoginObj(username, obj_type);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<UserLoginObjEntity>(dt);
            }
            return null;
        }
        #endregion

        #region 根据userID得到该用户所有物业信息
        /// <summary>
        /// 根据userID得到该用户所有物业信息
        /// </summary>
        /// <param name="userID"></param>
        public List<UserLoginObjEntity> GetUserObjLst(string userID)
        {
            OBJDAL dal = new OBJDAL();
            // Same null handling and table conversion as GetUserLoginObj, keyed by user id.
            var dt = dal.GetUserObjLst(userID);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<UserLoginObjEntity>(dt);
            }
            return null;
        }
        #endregion

        #region 根据userID得到该用户所有物业信息
        /// <summary>
        /// 根据userID得到该用户所有物业信息
        /// </summary>
        /// <param name="userID"></param>
        public List<UserLoginObjEntity> GetUserObjLst_WEB(string userID)
        {
            OBJDAL dal = new OBJDAL();
            // Identical to GetUserObjLst except that it uses the DAL's _WEB query.
            var dt = dal.GetUserObjLst_WEB(userID);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<UserLoginObjEntity>(dt);
            }
            return null;
        }
        #endregion

        #region 根据username得到该用户所有物业信息
        /// <summary>
        /// 根据username得到该用户所有物业信息
        /// </summary>
        /// <param name="username"></param>
        public List<UserLoginObjEntity> GetUserLoginObj_JGJ(string username)
        {
            OBJDAL dal = new OBJDAL();
            // Single DAL call on the username; its result is converted like the other login lists.
            var dt = dal.GetUserLoginObj_JGJ(username);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<UserLoginObjEntity>(dt);
            }
            return null;
        }
        #endregion
        #region 根据username得到该用户所有物业信息
        /// <summary>
        /// 根据username得到该用户所有物业信息
        /// </summary>
        /// <param name="username"></param>
        /// <param name="enable_plan"></param>
        /// <param name="obj_type"></param>
        public List<UserLoginObjEntity> GetUserLoginObj(string username, string enable_plan, string obj_type)
        {
            OBJDAL dal = new OBJDAL();
            // Overload that passes enable_plan through as well. Both strings go to the DAL
            // unchanged.
            var dt = dal.GetUserLoginObj(username, enable_plan, obj_type);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<UserLoginObjEntity>(dt);
            }
            return null;
        }
        #endregion

        #region 根据公司ID和项目ID得到项目信息
        /// <summary>
        /// 根据公司ID和项目ID得到项目信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <param name="obj_id"></param>
        public List<OBJEntity2> GetObjByID(int company_id, int obj_id)
        {
            OBJDAL dal = new OBJDAL();
            // Both ids go unchanged to both calls of the data method.
            if (dal.GetObjByID(company_id,obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<OBJEntity2>(dal.GetObjByID(company_id, obj_id));
            }
            return null;

        }
        #endregion

        #region 根据公司ID得到项目、公司信息
        /// <summary>
        /// 根据公司ID得到项目、公司信息
        /// </summary>
        /// <param name="company_id"></param>
        public List<OBJEntity> GetOBJByCID(int company_id)
        {
            OBJDAL dal = new OBJDAL();
            IList<OBJ> objList = dal.GetOBJByCID(company_id);
            if (objList != null)
            {
                // Same mapping as GetAllOBJList, so each row also triggers one operator-name
                // lookup.
                return objList.Select<OBJ, OBJEntity>(DataAccessToBussiness).ToList();
            }
            return null;
        }
        #endregion

        #region 根据上级ID得到项目信息
        /// <summary>
        /// 根据上级ID得到项目信息
        /// </summary>
        /// <param name="par_id"></param>
        /// <param name="obj_id"></param>
        public List<OBJEntity> GetObjByPID(int par_id, int obj_id)
        {
            OBJDAL dal = new OBJDAL();
            if (dal.GetObjByPID(par_id, obj_id) != null)
            {
                // The table is converted straight into OBJEntity by DataTableToEntity, so
                // DataAccessToBussiness and its operator-name lookup are not applied here.
                return CommonFunction.DataTableToEntity<OBJEntity>(dal.GetObjByPID(par_id, obj_id));
            }
            return null;
        }
        #endregion

        #region "得到所有项目、公司信息"
        public List<OBJEntity> GetAllOBJList2()
        {
            OBJDAL dal = new OBJDAL();
            if (dal.GetAllOBJList2() != null)
            {
                // Table-based counterpart of GetAllOBJList. As in GetObjByPID, no per-row user
                // lookup is made.
                return CommonFunction.DataTableToEntity<OBJEntity>(dal.GetAllOBJList2());
            }
            return null;
        }
        #endregion

        #region 编辑项目、公司信息
        /// <summary>
        /// An OBJ_ID of 0 means a new record. In both branches the ref id receives the record's id,
        /// and the returned int is whatever the DAL insert or update returns.
        /// </summary>
        public int UpdateOBJ(OBJEntity objEntity,ref int id)
        {
            OBJDAL dal1 = new OBJDAL();
            OBJ entity = new OBJ();
            OBJ_CHANGE_FLOWBLL BLL = new OBJ_CHANGE_FLOWBLL();
            OBJ_CHANGE_FLOWEntity FlowEntity = new OBJ_CHANGE_FLOWEntity();
            // A sort value of "-1" is stored as "0", and any other value, null included, is kept.
            // For example, "-1" becomes "0" and "5" stays "5".
            objEntity.OBJ_SORT = objEntity.OBJ_SORT == "-1" ? "0" : objEntity.OBJ_SORT;
            //判断是修改还是新增

            if (objEntity.OBJ_ID == 0)
            {
                // The new id is written back onto objEntity so that the flow row, the insert and
                // the caller's object all share it.
                objEntity.OBJ_ID = new OBJDAL().GetSequence();
                id = objEntity.OBJ_ID;
     
                FlowEntity.OBJ_ID = objEntity.OBJ_ID;
              
                // For a new record only the NEW_* areas are set, and the OLD_* fields keep the
                // flow entity's defaults.
                FlowEntity.NEW_BUILDING_AREA = objEntity.BUILDING_AREA;
                FlowEntity.NEW_FLOOR_AREA = objEntity.FLOOR_AREA;
                FlowEntity.NEW_SALE_AREA = objEntity.SALE_AREA;
                FlowEntity.NEW_COMPRISING_AREA = objEntity.COMPRISING_AREA;

                FlowEntity.OPER_ID = objEntity.OPER_ID;
                FlowEntity.OPER_TIME = objEntity.OPER_TIME;
                // The flow row is written before the insert, in a separate call.
                BLL.CreateOBJ_CHANGE_FLOW(FlowEntity);
                return dal1.CreateOBJ(BussinessToDataAccess(objEntity));
                 
            }
            else
            {                  
                 id = objEntity.OBJ_ID;
                 entity = dal1.GetOBJByID(objEntity.OBJ_ID);

                FlowEntity.OBJ_ID = objEntity.OBJ_ID;
                FlowEntity.NEW_BUILDING_AREA = objEntity.BUILDING_AREA;
                FlowEntity.NEW_FLOOR_AREA = objEntity.FLOOR_AREA;
                FlowEntity.NEW_SALE_AREA = objEntity.SALE_AREA;
                FlowEntity.NEW_COMPRISING_AREA = objEntity.COMPRISING_AREA;

                // Old and new values are recorded even when nothing changed. For example, a stored
                // BUILDING_AREA of 1000 and a submitted 1200 give OLD 1000 and NEW 1200.
                FlowEntity.OLD_BUILDING_AREA = entity.BUILDING_AREA;
                FlowEntity.OLD_FLOOR_AREA = entity.FLOOR_AREA;
                FlowEntity.OLD_SALE_AREA = entity.SALE_AREA;
                FlowEntity.OLD_COMPRISING_AREA = entity.COMPRISING_AREA;
         
                FlowEntity.OPER_ID = objEntity.OPER_ID;
                FlowEntity.OPER_TIME = objEntity.OPER_TIME;
                BLL.CreateOBJ_CHANGE_FLOW(FlowEntity);

                return dal1.UpdateOBJ(BussinessToDataAccess(objEntity));
            }
        }
        /// <summary>
        /// Inserts with a fresh sequence id but writes no flow row and does not normalise OBJ_SORT.
        /// The id is left on objEntity for the caller.
        /// </summary>
        public int CreateOBJ(OBJEntity objEntity)
        {
            OBJDAL dal1 = new OBJDAL();
            objEntity.OBJ_ID = new OBJDAL().GetSequence();//新增取出表OBJ_ID的值
            return dal1.CreateOBJ(BussinessToDataAccess(objEntity));
        }
        #endregion

        #region "删除项目、公司信息"
        /// <summary>
        /// The ids are passed as strings straight to the DAL, and its int result is returned as is.
        /// </summary>
        public int RemoveOBJ(List<string> obj_idList)
        {
            OBJDAL dal = new OBJDAL();
            return dal.RemoveOBJ(obj_idList);
        }
        #endregion

        #region Model/Entity转换
        /// <summary>
        /// Copies the fields one to one, except OPER_NAME, which comes from the login name of the
        /// user found by OPER_ID.
        /// </summary>
        private OBJEntity DataAccessToBussiness(OBJ obj)
        {
            OBJEntity OBJEntity = new OBJEntity()
            {
                OBJ_ID = obj.OBJ_ID,
                OBJ_NAME = obj.OBJ_NAME,
                PAR_ID = obj.PAR_ID,
                COMPANY_ID = obj.COMPANY_ID,
                BUILDING_AREA = obj.BUILDING_AREA,
                FLOOR_AREA = obj.FLOOR_AREA,
                SALE_AREA = obj.SALE_AREA,
                COMPRISING_AREA = obj.COMPRISING_AREA,
                OPER_ID = obj.OPER_ID,
                OPER_TIME = obj.OPER_TIME,
                OBJ_DISPLAY_ID = obj.OBJ_DISPLAY_ID,
                K2_FLAG = obj.K2_FLAG,
                K2_TIME = obj.K2_TIME,
                COST_MANAGE = obj.COST_MANAGE,
                ENABLE_PLAN = obj.ENABLE_PLAN,
                 PRJ_COMPANY_ID = obj.PRJ_COMPANY_ID,
                    PRJ_COMPANY_NAME = obj.PRJ_COMPANY_NAME,
                    PAY_COMPANY_ID = obj.PAY_COMPANY_ID,
                    PAY_COMPANY_NAME = obj.PAY_COMPANY_NAME,
                    PRJ_SOB = obj.PRJ_SOB,
                    OPER_NAME = new USERDAL().GetUSERByID(obj.OPER_ID).LOGIN_NAME,
                    OBJ_TYPE=obj.OBJ_TYPE,
                    OBJ_SORT=obj.OBJ_SORT,
                    OBJ_STATUS =obj.OBJ_STATUS,
                    OBJ_ISNEW=obj.OBJ_ISNEW,
                    CALCULATION=obj.CALCULATION,
                    JL_UNIT=obj.JL_UNIT,
                    NCC_PAY=obj.NCC_PAY
            };

            return OBJEntity;
        }
        /// <summary>
        /// Reverse of DataAccessToBussiness. OPER_NAME has no counterpart on OBJ and is dropped.
        /// </summary>
        private OBJ BussinessToDataAccess(OBJEntity entity)
        {
            OBJ obj = new OBJ()
            {
                OBJ_ID = entity.OBJ_ID,
                OBJ_NAME = entity.OBJ_NAME,
                PAR_ID = entity.PAR_ID,
                COMPANY_ID = entity.COMPANY_ID,
                BUILDING_AREA = entity.BUILDING_AREA,
                FLOOR_AREA = entity.FLOOR_AREA,
                SALE_AREA = entity.SALE_AREA,
                COMPRISING_AREA = entity.COMPRISING_AREA,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                OBJ_DISPLAY_ID = entity.OBJ_DISPLAY_ID,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                ENABLE_PLAN = entity.ENABLE_PLAN,
                COST_MANAGE = entity.COST_MANAGE,
                PRJ_COMPANY_ID = entity.PRJ_COMPANY_ID,
                PRJ_COMPANY_NAME = entity.PRJ_COMPANY_NAME,
                PAY_COMPANY_ID = entity.PAY_COMPANY_ID,
                PAY_COMPANY_NAME = entity.PAY_COMPANY_NAME,
                PRJ_SOB = entity.PRJ_SOB,
                OBJ_TYPE = entity.OBJ_TYPE,
                OBJ_SORT = entity.OBJ_SORT,
                OBJ_ISNEW = entity.OBJ_ISNEW,
                OBJ_STATUS = entity.OBJ_STATUS,
                CALCULATION = entity.CALCULATION,
                JL_UNIT = entity.JL_UNIT,
                NCC_PAY = entity.NCC_PAY
            };

            return obj;
        }
        /// <summary>
        /// Maps only company, object, name and parent ids into the lower-case properties of
        /// UserLoginObjEntity.
        /// </summary>
        private UserLoginObjEntity DataAccessToBussinessLogin(OBJ obj)
        {
            UserLoginObjEntity objEntity = new UserLoginObjEntity()
            {
                company_id=obj.COMPANY_ID,
                obj_id=obj.OBJ_ID,
                obj_name=obj.OBJ_NAME,
                par_id=obj.PAR_ID
            };
            return objEntity;
        }
        #endregion
    }
}
