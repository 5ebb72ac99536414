/*
 * Business layer for the links between a warning role and owner companies (ROLE_ID to COMPANY_ID).
 * Each method builds its own WARNING_ROLE_COMPANYDAL; writes go through BussinessToDataAccess, and
 * GetWARNING_ROLE_COMPANYLst maps the DAL's data-access objects back with DataAccessToBussiness
 * instead of reading a DataTable. New ids come from dal.GetSequence and are set on the caller's
 * entity. Links can be removed one at a time or all at once for a role.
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
   public class WARNING_ROLE_COMPANYBLL
    {
       /// <summary>
       /// 预警角色对应业主公司
       /// </summary>
       public int UpdateWARNING_ROLE_COMPANY(List<WARNING_ROLE_COMPANYEntity> entityList)
       {
           WARNING_ROLE_COMPANYDAL dal = new WARNING_ROLE_COMPANYDAL();
           int count = 0;
           foreach (WARNING_ROLE_COMPANYEntity entity in entityList)
           {
               // ID 0 means not yet stored: the entity gets a sequence id and is inserted, and is
               // then updated too as there is no else, so count includes both results for new
               // rows; an empty list returns 0.
               if (entity.ID == 0)
               {
                   entity.ID = dal.GetSequence();
                   count += dal.CreateWARNING_ROLE_COMPANY(this.BussinessToDataAccess(entity));
               }
               count += dal.UpdateWARNING_ROLE_COMPANY(this.BussinessToDataAccess(entity));
           }
           return count;
       }

       /// <summary>
       /// 新增预警角色对应业主公司
       /// </summary>
       public int CreateWARNING_ROLE_COMPANY(WARNING_ROLE_COMPANYEntity entity)
       {
           WARNING_ROLE_COMPANYDAL dal = new WARNING_ROLE_COMPANYDAL();
           // Replaces any ID the caller set with a fresh sequence value before the insert.
           entity.ID = dal.GetSequence();
           return dal.CreateWARNING_ROLE_COMPANY(this.BussinessToDataAccess(entity));
       }
       /// <summary>
       /// 删除预警角色对应业主公司(业主ID)
       /// </summary>
       public int RemoveWARNING_ROLE_COMPANY(int idList)
       {
           WARNING_ROLE_COMPANYDAL dal = new WARNING_ROLE_COMPANYDAL();
           return dal.RemoveWARNING_ROLE_COMPANY(idList);
       }
       /// <summary>
       /// 删除预警角色对应业主公司（角色ID）
       /// </summary>
       public int RemoveWARNING_ROLE_COMPANYByRID(int roleID)
       {
           WARNING_ROLE_COMPANYDAL dal = new WARNING_ROLE_COMPANYDAL();
           // Takes the role id, while RemoveWARNING_ROLE_COMPANY above takes a single int named
           // idList; both return the DAL's result.
           return dal.RemoveWARNING_ROLE_COMPANYByRID(roleID);
       }
       /// <summary>
       /// 获取预警角色对应业主公司
       /// </summary>
       private WARNING_ROLE_COMPANYEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.WARNING_ROLE_COMPANY entity)
       {
           return new WARNING_ROLE_COMPANYEntity()
               {
                   ID = entity.ID,
                   ROLE_ID = entity.ROLE_ID,
                   COMPANY_ID = entity.COMPANY_ID,
                   DELETE_FLAG = entity.DELETE_FLAG,
                   OPER_ID = entity.OPER_ID,
                   OPER_TIME = entity.OPER_TIME
               };
       }
       /// <summary>
       /// 转为实体
       /// </summary>
       private CostSys.DataAccess.Entities.BAS.WARNING_ROLE_COMPANY BussinessToDataAccess(WARNING_ROLE_COMPANYEntity entity)
       {

           return new CostSys.DataAccess.Entities.BAS.WARNING_ROLE_COMPANY
                  {
                      ID = entity.ID,
                      ROLE_ID = entity.ROLE_ID,
                      COMPANY_ID = entity.COMPANY_ID,
                      DELETE_FLAG = entity.DELETE_FLAG,
                      OPER_ID = entity.OPER_ID,
                      OPER_TIME = entity.OPER_TIME
                  };

       }
       /// <summary>
       /// 保存预警角色对应业主公司
       /// </summary>
       public int SaveWARNING_ROLE_COMPANY(int id, List<WARNING_ROLE_COMPANYEntity> companyLst)
       {
           WARNING_ROLE_COMPANYDAL dal = new WARNING_ROLE_COMPANYDAL();
           // The role id and its whole company list go to the DAL in one call; the entities are
           // not converted or given ids here.
           return dal.SaveWARNING_ROLE_COMPANY(id, companyLst);
       }
       /// <summary>
       /// 查询预警角色对应业主公司
       /// </summary>
       public List<WARNING_ROLE_COMPANYEntity> GetWARNING_ROLE_COMPANYLst(int id)
       {
           WARNING_ROLE_COMPANYDAL dal = new WARNING_ROLE_COMPANYDAL();
           var list = dal.GetWARNING_ROLE_COMPANYLst(id);
           if (list != null)
           {
               // Each data-access row is converted by DataAccessToBussiness; a null list yields
               // null, an empty one an empty list.
               return list.Select(DataAccessToBussiness).ToList();
           }
           return null;
       }
    }
}
