/*
 * Reads and writes week plan urgent payment rows. Each call makes its own DAL. Typed records are
 * mapped to entities by DataAccessToBussiness, and DataTables by DataTableToEntity; writes go the
 * other way through BussinessToDataAccess. A zero GLIDE_NO sends UpdateWEEKPLAN_URGENT down the
 * create path with a new key from GetSequence, while the K2 and EC lookups hand back raw tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.CONTRACT
{
         public class WEEKPLAN_URGENTBLL
        {
		   /// <summary>
		   ///GetAllWEEKPLAN_URGENTList
		   /// </summary>
		   public List<WEEKPLAN_URGENTEntity> GetAllWEEKPLAN_URGENTList()
			{
				// A new DAL per call means nothing is shared between methods.
				WEEKPLAN_URGENTDAL dal = new WEEKPLAN_URGENTDAL();
				IList<WEEKPLAN_URGENT> list = dal.GetAllWEEKPLAN_URGENTList();
				  // When the DAL gives null, so does this method; otherwise every record is
				  // converted, keeping its order.
				  if(list!= null)
				  {
					return list.Select(o=>DataAccessToBussiness(o)).ToList();
				  }
				  else
				  {
				    return null;
				  }
			}

		    /// <summary>
		   ///GetWEEKPLAN_URGENTById
		   /// </summary>
		   public WEEKPLAN_URGENTEntity GetWEEKPLAN_URGENTByID(Int32 glide_no)
			{
				WEEKPLAN_URGENTDAL dal = new WEEKPLAN_URGENTDAL();
				// Two DAL lookups happen here, one for the null check and one whose result is
				// mapped.
				if(dal.GetWEEKPLAN_URGENTByID(glide_no)!= null)
				{
				return DataAccessToBussiness(dal.GetWEEKPLAN_URGENTByID(glide_no)); 
				}
				else
				{
					return null;
				}			   
			}

            public DataTable GetWEEKPLAN_URGENTK2ByID(int id)
            {
                WEEKPLAN_URGENTDAL dal = new WEEKPLAN_URGENTDAL();
                // The DAL's DataTable is returned without conversion.
                return dal.GetWEEKPLAN_URGENTK2ByID(id);
            }


        public DataTable GetWEEKPLAN_URGENTECByID(int id)
        {
            WEEKPLAN_URGENTDAL dal = new WEEKPLAN_URGENTDAL();
            return dal.GetWEEKPLAN_URGENTECByID(id);
        }

        public List<WEEKPLAN_URGENTEntity> GetWEEKPLAN_URGENTByWID(int wid)
        {
            WEEKPLAN_URGENTDAL dal = new WEEKPLAN_URGENTDAL();
            // The week plan id feeds the K2 query, and the table rows become urgent entities; a
            // null table yields null.
            DataTable dt = dal.GetWEEKPLAN_URGENTK2ByID(wid);
            if (dt != null)
            {
                return dt.DataTableToEntity<WEEKPLAN_URGENTEntity>();
            }
            else
            {
                return null;
            }
        }

          /// <summary>
        /// 修改操作,没有对象则添加
        /// </summary>
        /// <param name="weekplan_urgentEntity"></param>
        public int UpdateWEEKPLAN_URGENT(WEEKPLAN_URGENTEntity weekplan_urgentEntity, out int id)
        {
            WEEKPLAN_URGENTDAL dal = new WEEKPLAN_URGENTDAL();
            // For example, an entity with GLIDE_NO 0 receives the next sequence value in both its
            // own field and id, then is inserted.
            if (weekplan_urgentEntity.GLIDE_NO == 0)
            {
                weekplan_urgentEntity.GLIDE_NO = new WEEKPLAN_URGENTDAL().GetSequence();
                id = weekplan_urgentEntity.GLIDE_NO;
                return dal.CreateWEEKPLAN_URGENT(BussinessToDataAccess(weekplan_urgentEntity));
            }
            else
            {
                // With a nonzero key, the row is updated and id equals the key that was sent in.
                id = weekplan_urgentEntity.GLIDE_NO;
                return dal.UpdateWEEKPLAN_URGENT(BussinessToDataAccess(weekplan_urgentEntity));
            }
        }

        /// <summary>
        /// 创建操作
        /// </summary>
        /// <param name="weekplan_urgentEntity"></param>
                public int CreateWEEKPLAN_URGENT(WEEKPLAN_URGENTEntity weekplan_urgentEntity)
        {
            WEEKPLAN_URGENTDAL dal = new WEEKPLAN_URGENTDAL();
            // The key is always replaced with a new sequence value before the insert.
            weekplan_urgentEntity.GLIDE_NO = new WEEKPLAN_URGENTDAL().GetSequence();
            return dal.CreateWEEKPLAN_URGENT(BussinessToDataAccess(weekplan_urgentEntity));
        }


	     /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="glide_noList"></param>
        public int RemoveWEEKPLAN_URGENT(List<string> glide_noList)
        {
            // String keys are passed to the DAL as one list, and its int result is returned.
            return new WEEKPLAN_URGENTDAL().RemoveWEEKPLAN_URGENT(glide_noList);
        }



        #region 数据转换
                /// <summary>
                /// Copies all eight fields: key, week plan id, payment ids, check date, company,
                /// remark and sum.
                /// </summary>
                private WEEKPLAN_URGENTEntity DataAccessToBussiness(WEEKPLAN_URGENT weekplan_urgent)
        {
                WEEKPLAN_URGENTEntity entity= new WEEKPLAN_URGENTEntity{
                GLIDE_NO = weekplan_urgent.GLIDE_NO ,
                WEEKPLAN_ID = weekplan_urgent.WEEKPLAN_ID ,
                PAY_ID = weekplan_urgent.PAY_ID ,
                PAY_DISPLAY_ID = weekplan_urgent.PAY_DISPLAY_ID ,
                CHECK_DATE = weekplan_urgent.CHECK_DATE ,
                COMPANY_NAME = weekplan_urgent.COMPANY_NAME ,
                PAY_REMARK = weekplan_urgent.PAY_REMARK ,
                PAY_SUM = weekplan_urgent.PAY_SUM 
                };
            return entity;
            }

       private WEEKPLAN_URGENT BussinessToDataAccess(WEEKPLAN_URGENTEntity  entity)
       {
                // Field for field the reverse of DataAccessToBussiness; a new field must be added
                // to both mappers.
                WEEKPLAN_URGENT weekplan_urgent= new WEEKPLAN_URGENT{
                GLIDE_NO = entity.GLIDE_NO ,
                WEEKPLAN_ID = entity.WEEKPLAN_ID ,
                PAY_ID = entity.PAY_ID ,
                PAY_DISPLAY_ID = entity.PAY_DISPLAY_ID ,
                CHECK_DATE = entity.CHECK_DATE ,
                COMPANY_NAME = entity.COMPANY_NAME ,
                PAY_REMARK = entity.PAY_REMARK ,
                PAY_SUM = entity.PAY_SUM 
            };
            return weekplan_urgent;
        }
        #endregion
    }
}
