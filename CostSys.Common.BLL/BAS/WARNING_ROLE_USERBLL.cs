/*
 * Business layer for the links between a warning role and employees (ROLE_ID to USER_ID). Each
 * method builds its own WARNING_ROLE_USERDAL. Writes convert WARNING_ROLE_USEREntity to the
 * data-access WARNING_ROLE_USER, and new ids come from dal.GetSequence and are written back on the
 * caller's entity. There are two queries: one maps a DataTable through
 * CommonFunction.DataTableToEntity, the other maps data-access objects through
 * DataAccessToBussiness.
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
   public class WARNING_ROLE_USERBLL
    {
       /// <summary>
       /// 预警角色对应员工
       /// </summary>
       public int UpdateWARNING_ROLE_USER(List<WARNING_ROLE_USEREntity> entityList)
       {
           WARNING_ROLE_USERDAL dal = new WARNING_ROLE_USERDAL();
           int count = 0;
           foreach (WARNING_ROLE_USEREntity entity in entityList)
           {
               // ID 0 marks a new link: it is given a sequence id and inserted, then also updated
               // since there is no else, and count adds both results. Example: two new rows and
               // one stored row make five DAL calls.
               if (entity.ID == 0)
               {
                   entity.ID = dal.GetSequence();
                   count +=dal.CreateWARNING_ROLE_USER(this.BussinessToDataAccess(entity));
               }
               count += dal.UpdateWARNING_ROLE_USER(this.BussinessToDataAccess(entity));
           }
           return count;
       }

       /// <summary>
       /// 新增预警角色对应员工
       /// </summary>
       public int CreateWARNING_ROLE_USER(WARNING_ROLE_USEREntity entity)
       {
           WARNING_ROLE_USERDAL dal = new WARNING_ROLE_USERDAL();
           // The caller's entity keeps the new ID after this returns.
           entity.ID = dal.GetSequence();
           return dal.CreateWARNING_ROLE_USER(this.BussinessToDataAccess(entity));
       }
       /// <summary>
       /// 删除预警角色对应员工(员工id)
       /// </summary>
       public int RemoveWARNING_ROLE_USER(int idList)
       {
           WARNING_ROLE_USERDAL dal = new WARNING_ROLE_USERDAL();
           return dal.RemoveWARNING_ROLE_USER(idList);
       }
       /// <summary>
       /// 删除预警角色对应员工（角色id）
       /// </summary>
       public int RemoveWARNING_ROLE_USERByRID(int roleID)
       {
           WARNING_ROLE_USERDAL dal = new WARNING_ROLE_USERDAL();
           // Removes the links by role id; RemoveWARNING_ROLE_USER above instead takes one int
           // named idList.
           return dal.RemoveWARNING_ROLE_USERByRID(roleID);
       }

       /// <summary>
       /// 获取预警角色对应员工
       /// </summary>
       private WARNING_ROLE_USEREntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.WARNING_ROLE_USER entity)
       {
           return new WARNING_ROLE_USEREntity()
               {
                   ID = entity.ID,
                   ROLE_ID = entity.ROLE_ID,
                   USER_ID = entity.USER_ID,
                   DELETE_FLAG = entity.DELETE_FLAG,
                   OPER_ID = entity.OPER_ID,
                   OPER_TIME = entity.OPER_TIME
               };
       }
       /// <summary>
       /// 转为实体
       /// </summary>
       private CostSys.DataAccess.Entities.BAS.WARNING_ROLE_USER BussinessToDataAccess(WARNING_ROLE_USEREntity entity)
       {

           return new CostSys.DataAccess.Entities.BAS.WARNING_ROLE_USER
           {
               ID = entity.ID,
               ROLE_ID = entity.ROLE_ID,
               USER_ID = entity.USER_ID,
               DELETE_FLAG = entity.DELETE_FLAG,
               OPER_ID = entity.OPER_ID,
               OPER_TIME = entity.OPER_TIME
           };
       }
       /// <summary>
       /// 保存
       /// </summary>
       public int SaveWARNING_ROLE_USER(int id, List<WARNING_ROLE_USEREntity> userLst)
       {
           WARNING_ROLE_USERDAL dal = new WARNING_ROLE_USERDAL();
           // Hands the role id and its full employee list to the DAL in one call, with no id
           // assignment or conversion here.
           return dal.SaveWARNING_ROLE_USER(id, userLst);
       }
       /// <summary>
       /// 查询预警角色对应员工
       /// </summary>
       public List<WARNING_ROLE_USEREntity> getWARNING_ROLE_USERLstByRID(int id)
       {
           WARNING_ROLE_USERDAL dal = new WARNING_ROLE_USERDAL();
           // The DAL's table goes straight to DataTableToEntity with no null branch, so for a null
           // table the result is whatever that helper returns, unlike GetWARNING_ROLE_USERLst
           // below.
           return CommonFunction.DataTableToEntity<WARNING_ROLE_USEREntity>(dal.getWARNING_ROLE_USERLstByRID(id));
       }
       /// <summary>
       /// 查询预警角色对应员工
       /// </summary>
       public List<WARNING_ROLE_USEREntity> GetWARNING_ROLE_USERLst(int id)
       {
           WARNING_ROLE_USERDAL dal = new WARNING_ROLE_USERDAL();
           var list = dal.GetWARNING_ROLE_USERLst(id);
           if (list != null)
           {
               // DataAccessToBussiness is applied to each row as a method group; null from the DAL
               // yields null.
               return list.Select(DataAccessToBussiness).ToList();
           }
           return null;
       }
    }
}
