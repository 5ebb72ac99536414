/*
 * Business layer for warning roles. Each public method creates its own WARNING_ROLEDAL. Entities
 * cross between WARNING_ROLEEntity and the data-access WARNING_ROLE through two private mappers
 * that copy ROLE_ID, ROLE_NAME, DELETE_FLAG, OPER_ID and OPER_TIME field by field. Write methods
 * return the DAL results, summed when a list is saved. Reads map rows back, and a single role also
 * gets its company and user lists.
 */
using System.Collections.Generic;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Funtion;
using System.Data;
using System.Linq.Expressions;
using System.Linq;

namespace CostSys.Common.BLL.BAS
{
   public class WARNING_ROLEBLL
    {
       /// <summary>
       /// 预警角色
       /// </summary>
       public int UpdateWARNING_ROLE(List<WARNING_ROLEEntity> entityList)
       {
           WARNING_ROLEDAL dal = new WARNING_ROLEDAL();
           int count = 0;
           // A ROLE_ID of 0 marks a role that has not been saved yet; any other id goes straight
           // to the update.
           foreach (WARNING_ROLEEntity entity in entityList)
           {
               if (entity.ROLE_ID == 0)
               {
                   // A new role takes its id from the DAL sequence before the insert, then also
                   // runs the update below. Both results are added to count, so saving one new
                   // role and one existing role sums three DAL results.
                   entity.ROLE_ID = dal.GetSequence();
                   count += dal.CreateWARNING_ROLE(this.BussinessToDataAccess(entity));
               }
               count += dal.UpdateWARNING_ROLE(this.BussinessToDataAccess(entity));
           }
           return count;
       }

       /// <summary>
       /// 新增预警角色
       /// </summary>
       public int CreateWARNING_ROLE(WARNING_ROLEEntity entity)
       {
           WARNING_ROLEDAL dal = new WARNING_ROLEDAL();
           // Any ROLE_ID already set on the entity is overwritten by the sequence value.
           entity.ROLE_ID = dal.GetSequence();
           return dal.CreateWARNING_ROLE(this.BussinessToDataAccess(entity));
       }
       /// <summary>
       /// 删除预警角色
       /// </summary>
       public int RemoveWARNING_ROLE(int id)
       {
           WARNING_ROLEDAL dal = new WARNING_ROLEDAL();
           return dal.RemoveWARNING_ROLE(id);
       }
       /// <summary>
       /// 获取预警角色
       /// </summary>
       private WARNING_ROLEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.WARNING_ROLE entity)
       {
           return new WARNING_ROLEEntity()
           {
               ROLE_ID = entity.ROLE_ID,
               ROLE_NAME = entity.ROLE_NAME,
               DELETE_FLAG = entity.DELETE_FLAG,
               OPER_ID = entity.OPER_ID,
               OPER_TIME = entity.OPER_TIME
           };
       }
       /// <summary>
       /// 转为实体
       /// </summary>
       private CostSys.DataAccess.Entities.BAS.WARNING_ROLE BussinessToDataAccess(WARNING_ROLEEntity entity)
       {

           return new CostSys.DataAccess.Entities.BAS.WARNING_ROLE
                  {
                      ROLE_ID = entity.ROLE_ID,
                      ROLE_NAME = entity.ROLE_NAME,
                      DELETE_FLAG = entity.DELETE_FLAG,
                      OPER_ID = entity.OPER_ID,
                      OPER_TIME = entity.OPER_TIME
                  };

       }
       /// <summary>
       /// 查询预警角色
       /// </summary>
       public List<WARNING_ROLEEntity> getWARNING_ROLELst()
       {
           WARNING_ROLEDAL dal = new WARNING_ROLEDAL();
           var list = dal.getWARNING_ROLELst();
           // When the DAL returns null, the caller gets null rather than an empty list.
           if (list != null)
           {
               return list.Select(DataAccessToBussiness).ToList();
           }
           return null;
       }
       /// <summary>
       /// 根据id查询预警角色
       /// </summary>
       public WARNING_ROLEEntity getWARNING_ROLEByID(int id)
       {
           WARNING_ROLEDAL dal = new WARNING_ROLEDAL();
           var data = dal.GetWARNING_ROLEByID(id);
           // For an unknown id, entity stays null and the method returns null without querying the
           // linked company and user tables.
           var entity = data == null ? null : DataAccessToBussiness(data);
           if (entity != null)
           {
               entity.GSLst = new List<WARNING_ROLE_COMPANYEntity>();
               // The companies and users linked to the role are loaded by the same id as
               // DataTables and converted to entity lists.
               entity.GSLst = CommonFunction.DataTableToEntity<WARNING_ROLE_COMPANYEntity>(new WARNING_ROLE_COMPANYDAL().getWARNING_ROLE_COMPANYLstByRID(id));
               entity.YHLst = new List<WARNING_ROLE_USEREntity>();
               entity.YHLst = CommonFunction.DataTableToEntity<WARNING_ROLE_USEREntity>(new WARNING_ROLE_USERDAL().getWARNING_ROLE_USERLstByRID(id));
               return entity;
           }
           return null;
       }
    }
}
