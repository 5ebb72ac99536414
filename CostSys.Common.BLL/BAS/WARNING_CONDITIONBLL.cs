/*
 * Business layer for warning conditions: each public method creates a fresh WARNING_CONDITIONDAL,
 * converts the business WARNING_CONDITIONEntity into the data-access CONDITION through
 * BussinessToDataAccess where a write needs it, and returns the DAL's integer result or a mapped
 * list. Ids for new rows come from dal.GetSequence and are written back onto the caller's entity,
 * so the caller sees the assigned CONDITION_ID after the call. No state is kept between calls.
 */
using System.Collections.Generic;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Funtion;
using System.Data;
using System.Linq.Expressions;

namespace CostSys.Common.BLL.BAS
{
   public class WARNING_CONDITIONBLL
    {
       /// <summary>
       /// 导入预警条件
       /// </summary>
       public int UpdateWARNING_CONDITION(List<WARNING_CONDITIONEntity> entityList)
       {
           WARNING_CONDITIONDAL dal = new WARNING_CONDITIONDAL();
           // count sums the DAL results over the whole list; an empty list returns 0, and a null
           // list throws at the foreach.
           int count = 0;
           foreach (WARNING_CONDITIONEntity entity in entityList)
           {
               // CONDITION_ID 0 marks an entity not yet stored: it gets a sequence id and is
               // inserted, and then, with no else branch, it also goes through the update below,
               // so for such an entity count adds both results.
               if (entity.CONDITION_ID == 0)
               {
                   entity.CONDITION_ID = dal.GetSequence();
                   count += dal.CreateWARNING_CONDITION(this.BussinessToDataAccess(entity));
               }
               count += dal.UpdateWARNING_CONDITION(this.BussinessToDataAccess(entity));
           }
           return count;
       }

       /// <summary>
       /// 新增预警条件
       /// </summary>
       public int CreateWARNING_CONDITION(WARNING_CONDITIONEntity entity)
       {
           WARNING_CONDITIONDAL dal = new WARNING_CONDITIONDAL();
           // The id is taken from the sequence before the conversion so the inserted row carries
           // it; any CONDITION_ID already on the entity is overwritten.
           entity.CONDITION_ID = dal.GetSequence();
           return dal.CreateWARNING_CONDITION(this.BussinessToDataAccess(entity));
       }
       /// <summary>
       /// 删除预警条件
       /// </summary>
       public int RemoveWARNING_CONDITION(int id)
       {
           WARNING_CONDITIONDAL dal = new WARNING_CONDITIONDAL();
           return dal.RemoveWARNING_CONDITION(id);
       }
       /// <summary>
       /// 获取预警条件
       /// </summary>
       private WARNING_CONDITIONEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.CONDITION entity)
       {
           return new WARNING_CONDITIONEntity()
           {
               CONDITION_ID = entity.CONDITION_ID,
               CONDITION_TYPE = entity.CONDITION_TYPE,
               MANAGEMENTSYSTEM = entity.MANAGEMENTSYSTEM,
               CONDITION_NAME = entity.CONDITION_NAME,
               STATUS = entity.STATUS,
               DELETE_FLAG = entity.DELETE_FLAG,
               OPER_ID = entity.OPER_ID,
               OPER_TIME = entity.OPER_TIME
           };
       }
       /// <summary>
       /// 转为实体
       /// </summary>
       private CostSys.DataAccess.Entities.BAS.CONDITION BussinessToDataAccess(WARNING_CONDITIONEntity entity)
       {

           // Copies the same eight fields one by one; a field added to either entity type must
           // also be added here, or it will not reach the DAL.
           return new CostSys.DataAccess.Entities.BAS.CONDITION
                  {
                      CONDITION_ID = entity.CONDITION_ID,
                      CONDITION_TYPE = entity.CONDITION_TYPE,
                      MANAGEMENTSYSTEM = entity.MANAGEMENTSYSTEM,
                      CONDITION_NAME = entity.CONDITION_NAME,
                      STATUS = entity.STATUS,
                      DELETE_FLAG = entity.DELETE_FLAG,
                      OPER_ID = entity.OPER_ID,
                      OPER_TIME = entity.OPER_TIME
                  };

       }
       /// <summary>
       /// 保存预警条件
       /// </summary>
       public int SaveWARNING_CONDITION(WARNING_CONDITIONEntity entity,List<WARNING_CONDITION_DETAILEntity> mxList,List<WARNING_CONDITION_ROLEEntity> jsList)
       {
           WARNING_CONDITIONDAL dal = new WARNING_CONDITIONDAL();
           // The condition, its detail rows (mxList) and its role rows (jsList) go to the DAL in
           // one call; no id is assigned and nothing is converted here, unlike
           // CreateWARNING_CONDITION.
           return dal.SaveWARNING_CONDITION(entity,mxList,jsList);
       }
       /// <summary>
       /// 查询条件
       /// </summary>
       public List<WARNING_CONDITIONEntity> getWARNING_CONDITIONByParams(string management,string status,string name)
       {
           WARNING_CONDITIONDAL dal = new WARNING_CONDITIONDAL();
           DataTable dt = dal.getWARNING_CONDITIONByParams(management,status,name);
           // A null table from the DAL yields null rather than an empty list, so callers must
           // check for null.
           if (dt != null)
           {
               return CommonFunction.DataTableToEntity<WARNING_CONDITIONEntity>(dt);
           }
           return null;
       }
    }
}
