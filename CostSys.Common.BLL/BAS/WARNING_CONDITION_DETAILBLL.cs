/*
 * Business layer for the detail rows of a warning condition, each tied to its parent by
 * CONDITION_ID and carrying a level, a comparison and min/max values. Each method builds its own
 * WARNING_CONDITION_DETAILDAL, maps WARNING_CONDITION_DETAILEntity to the data-access
 * CONDITION_DETAIL through BussinessToDataAccess for writes, and returns the DAL's integer result.
 * New ids come from dal.GetSequence and are stored back on the caller's entity.
 */
using System.Collections.Generic;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Funtion;
using System.Data;
using System.Linq.Expressions;

namespace CostSys.Common.BLL.BAS
{
   public class WARNING_CONDITION_DETAILBLL
    {
       /// <summary>
       /// 导入预警条件明细
       /// </summary>
       public int UpdateWARNING_CONDITION_DETAIL(List<WARNING_CONDITION_DETAILEntity> entityList)
       {
           WARNING_CONDITION_DETAILDAL dal = new WARNING_CONDITION_DETAILDAL();
           int count = 0;
           // Entities are handled in list order; count totals the DAL results and is 0 for an
           // empty list.
           foreach (WARNING_CONDITION_DETAILEntity entity in entityList)
           {
               // CONDITION_DETAIL_ID 0 means the row is new: it is given a sequence id and
               // inserted, then also passed to the update below since there is no else; a row
               // whose id is not 0 is only updated. Example: a list of one new and one existing
               // row makes three DAL calls.
               if (entity.CONDITION_DETAIL_ID == 0)
               {
                   entity.CONDITION_DETAIL_ID = dal.GetSequence();
                   count += dal.CreateWARNING_CONDITION_DETAIL(this.BussinessToDataAccess(entity));
               }
               count += dal.UpdateWARNING_CONDITION_DETAIL(this.BussinessToDataAccess(entity));
           }
           return count;
       }

       /// <summary>
       /// 新增预警条件明细
       /// </summary>
       public int CreateWARNING_CONDITION_DETAIL(WARNING_CONDITION_DETAILEntity entity)
       {
           WARNING_CONDITION_DETAILDAL dal = new WARNING_CONDITION_DETAILDAL();
           // Overwrites any id the caller set, so the insert uses the fresh sequence value.
           entity.CONDITION_DETAIL_ID = dal.GetSequence();
           return dal.CreateWARNING_CONDITION_DETAIL(this.BussinessToDataAccess(entity));
       }
       /// <summary>
       /// 删除预警条件明细
       /// </summary>
       public int RemoveWARNING_CONDITION_DETAIL(List<string> idList)
       {
           WARNING_CONDITION_DETAILDAL dal = new WARNING_CONDITION_DETAILDAL();
           // The ids arrive as strings and are passed unchanged to the DAL, which does the
           // removal.
           return dal.RemoveWARNING_CONDITION_DETAIL(idList);
       }
       /// <summary>
       /// 获取预警条件明细
       /// </summary>
       private WARNING_CONDITION_DETAILEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.CONDITION_DETAIL entity)
       {
           return new WARNING_CONDITION_DETAILEntity()
               {
                   CONDITION_DETAIL_ID = entity.CONDITION_DETAIL_ID,
                   CONDITION_ID = entity.CONDITION_ID,
                   CONDITION_LEVEL = entity.CONDITION_LEVEL,
                   CONDITION = entity.CONDITION,
                   COMPARE = entity.COMPARE,
                   COMPARE_MINVALUE = entity.COMPARE_MINVALUE,
                   COMPARE_MAXVALUE = entity.COMPARE_MAXVALUE,
                   LEVEL_FLAG = entity.LEVEL_FLAG,
                   DELETE_FLAG = entity.DELETE_FLAG,
                   OPER_ID = entity.OPER_ID,
                   OPER_TIME = entity.OPER_TIME
               };
       }
       /// <summary>
       /// 转为实体
       /// </summary>
       private CostSys.DataAccess.Entities.BAS.CONDITION_DETAIL BussinessToDataAccess(WARNING_CONDITION_DETAILEntity entity)
       {

           // Copies all eleven fields one to one, including CONDITION_ID, so a detail row keeps
           // its link to the parent condition.
           return new CostSys.DataAccess.Entities.BAS.CONDITION_DETAIL
           {
               CONDITION_DETAIL_ID = entity.CONDITION_DETAIL_ID,
               CONDITION_ID = entity.CONDITION_ID,
               CONDITION_LEVEL = entity.CONDITION_LEVEL,
               CONDITION = entity.CONDITION,
               COMPARE = entity.COMPARE,
               COMPARE_MINVALUE = entity.COMPARE_MINVALUE,
               COMPARE_MAXVALUE = entity.COMPARE_MAXVALUE,
               LEVEL_FLAG = entity.LEVEL_FLAG,
               DELETE_FLAG = entity.DELETE_FLAG,
               OPER_ID = entity.OPER_ID,
               OPER_TIME = entity.OPER_TIME
           };

       }
       /// <summary>
       /// 查询条件明细
       /// </summary>
       public List<WARNING_CONDITION_DETAILEntity> getWARNING_CONDITION_DETAILByID(int id)
       {
           WARNING_CONDITION_DETAILDAL dal = new WARNING_CONDITION_DETAILDAL();
           DataTable dt = dal.getWARNING_CONDITION_DETAILByID(id);
           // Returns null, not an empty list, when the DAL gives no table; callers must test for
           // null.
           if (dt != null)
           {
               return CommonFunction.DataTableToEntity<WARNING_CONDITION_DETAILEntity>(dt);
           }
           return null;
       }
    }
}
