/*
 * Business layer for the links between a warning condition and a role (CONDITION_ID to ROLE_ID).
 * Unlike its sibling classes, it holds one WARNING_CONDITION_ROLEDAL per instance and reuses it in
 * the update, create and remove methods, while both queries create a local DAL that hides that
 * field. Writes convert WARNING_CONDITION_ROLEEntity to the data-access WARNING_CONDITION_ROLE and
 * return the DAL's integer result.
 */
using System.Collections.Generic;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Funtion;
using System.Data;
using System.Linq.Expressions;

namespace CostSys.Common.BLL.BAS
{
   public class WARNING_CONDITION_ROLEBLL
    {
       /// <summary>
       /// Created with the BLL instance and shared by every call on it that does not declare its
       /// own local dal.
       /// </summary>
       WARNING_CONDITION_ROLEDAL dal = new WARNING_CONDITION_ROLEDAL();
       /// <summary>
       /// 导入预警条件对应角色
       /// </summary>
       public int UpdateWARNING_CONDITION_ROLE(List<WARNING_CONDITION_ROLEEntity> entityList)
       {
           int count = 0;
           foreach (WARNING_CONDITION_ROLEEntity entity in entityList)
           {
               // ID 0 marks a new link: it gets a sequence id and is inserted, then also updated
               // because there is no else, so count adds both DAL results for it.
               if (entity.ID == 0)
               {
                   entity.ID = dal.GetSequence();
                   count += dal.CreateWARNING_CONDITION_ROLE(this.BussinessToDataAccess(entity));
               }
               count += dal.UpdateWARNING_CONDITION_ROLE(this.BussinessToDataAccess(entity));
           }
           return count;
       }

       /// <summary>
       /// 新增预警条件对应角色
       /// </summary>
       public int CreateWARNING_CONDITION_ROLE(WARNING_CONDITION_ROLEEntity entity)
       {
           // Assigns the new id on the caller's entity, replacing any value it had.
           entity.ID = dal.GetSequence();
           return dal.CreateWARNING_CONDITION_ROLE(this.BussinessToDataAccess(entity));
       }
       /// <summary>
       /// 删除预警条件对应角色
       /// </summary>
       public int RemoveWARNING_CONDITION_ROLE(int id)
       {
           return dal.RemoveWARNING_CONDITION_ROLE(id);
       }
       /// <summary>
       /// 获取预警条件对应角色
       /// </summary>
       private WARNING_CONDITION_ROLEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.WARNING_CONDITION_ROLE entity)
       {
           return new WARNING_CONDITION_ROLEEntity()
               {
                   ID = entity.ID,
                   CONDITION_ID = entity.CONDITION_ID,
                   ROLE_ID = entity.ROLE_ID,
                   DELETE_FLAG = entity.DELETE_FLAG,
                   OPER_ID = entity.OPER_ID,
                   OPER_TIME = entity.OPER_TIME
               };
       }
       /// <summary>
       /// 转为实体
       /// </summary>
       private CostSys.DataAccess.Entities.BAS.WARNING_CONDITION_ROLE BussinessToDataAccess(WARNING_CONDITION_ROLEEntity entity)
       {

           return new CostSys.DataAccess.Entities.BAS.WARNING_CONDITION_ROLE
           {
               ID = entity.ID,
               CONDITION_ID = entity.CONDITION_ID,
               ROLE_ID = entity.ROLE_ID,
               DELETE_FLAG = entity.DELETE_FLAG,
               OPER_ID = entity.OPER_ID,
               OPER_TIME = entity.OPER_TIME
           };
       }
       /// <summary>
       /// 查询条件角色
       /// </summary>
       public List<WARNING_CONDITION_ROLEEntity> getWARNING_CONDITION_ROLE()
       {
           // This local dal hides the field for the rest of the method.
           WARNING_CONDITION_ROLEDAL dal = new WARNING_CONDITION_ROLEDAL();
           DataTable dt = dal.getWARNING_CONDITION_ROLE();
           // Null from the DAL gives null, not an empty list.
           if (dt != null)
           {
               return CommonFunction.DataTableToEntity<WARNING_CONDITION_ROLEEntity>(dt);
           }
           return null;
       }
       /// <summary>
       /// 查询条件角色
       /// </summary>
       public List<WARNING_CONDITION_ROLEEntity> getWARNING_CONDITION_ROLEByCID(int id)
       {
           // Lists only the role links of the condition whose CONDITION_ID is passed as id; null
           // is handled the same way as above.
           WARNING_CONDITION_ROLEDAL dal = new WARNING_CONDITION_ROLEDAL();
           DataTable dt = dal.getWARNING_CONDITION_ROLEByCID(id);
           if (dt != null)
           {
               return CommonFunction.DataTableToEntity<WARNING_CONDITION_ROLEEntity>(dt);
           }
           return null;
       }
    }
}
