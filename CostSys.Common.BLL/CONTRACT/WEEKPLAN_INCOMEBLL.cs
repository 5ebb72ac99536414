/*
 * Reads and writes week plan income rows. Read methods ask a new DAL for data-access records or
 * DataTables and turn them into business entities, either with the private DataAccessToBussiness
 * mapper or with the DataTableToEntity extension. Write methods run the reverse mapper before
 * handing a record to the DAL. A GLIDE_NO of zero marks an unsaved row: the update path then takes
 * a number from GetSequence and creates the row instead of updating it.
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
         public class WEEKPLAN_INCOMEBLL
        {
		   /// <summary>
		   ///GetAllWEEKPLAN_INCOMEList
		   /// </summary>
		   public List<WEEKPLAN_INCOMEEntity> GetAllWEEKPLAN_INCOMEList()
			{
				// Each method builds its own DAL, so the class keeps no state between calls.
				WEEKPLAN_INCOMEDAL dal = new WEEKPLAN_INCOMEDAL();
				IList<WEEKPLAN_INCOME> list = dal.GetAllWEEKPLAN_INCOMEList();
				  // Null from the DAL passes through as null; otherwise each record is mapped one
				  // to one, in its original order.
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
		   ///GetWEEKPLAN_INCOMEById
		   /// </summary>
		   public WEEKPLAN_INCOMEEntity GetWEEKPLAN_INCOMEByID(Int32 glide_no)
			{
				WEEKPLAN_INCOMEDAL dal = new WEEKPLAN_INCOMEDAL();
				// The DAL lookup runs twice: once for the null test and once for the record that
				// gets mapped.
				if(dal.GetWEEKPLAN_INCOMEByID(glide_no)!= null)
				{
				return DataAccessToBussiness(dal.GetWEEKPLAN_INCOMEByID(glide_no)); 
				}
				else
				{
					return null;
				}			   
			}

           public DataTable GetWEEKPLAN_INCOMEK2ById(int id)
            {
                WEEKPLAN_INCOMEDAL dal = new WEEKPLAN_INCOMEDAL();
                return dal.GetWEEKPLAN_INCOMEK2ById(id);
            }

        public DataTable GetWEEKPLAN_INCOMEECById(int id)
            {
                WEEKPLAN_INCOMEDAL dal = new WEEKPLAN_INCOMEDAL();
                return dal.GetWEEKPLAN_INCOMEECById(id);
            }

        public List<WEEKPLAN_INCOMEEntity> GetWEEKPLAN_INCOMEByWID(int wid)
        {
            WEEKPLAN_INCOMEDAL dal = new WEEKPLAN_INCOMEDAL();
            // The week plan id is passed to the K2 query, and the table's rows become income
            // entities; a null table gives null.
            DataTable dt = dal.GetWEEKPLAN_INCOMEK2ById(wid);
            if (dt != null)
            {
                return dt.DataTableToEntity<WEEKPLAN_INCOMEEntity>();
            }
            else
            {
                return null;
            }
        }
    

          /// <summary>
        /// 修改操作,没有对象则添加
        /// </summary>
        /// <param name="weekplan_incomeEntity"></param>
        public int UpdateWEEKPLAN_INCOME(WEEKPLAN_INCOMEEntity weekplan_incomeEntity, out int id)
        {
            WEEKPLAN_INCOMEDAL dal = new WEEKPLAN_INCOMEDAL();
            // Zero means unsaved. For example, an entity with GLIDE_NO 0 gets the next sequence
            // value, which is written back into the caller's entity and into id before the insert.
            if (weekplan_incomeEntity.GLIDE_NO == 0)
            {
                weekplan_incomeEntity.GLIDE_NO = new WEEKPLAN_INCOMEDAL().GetSequence();
                id = weekplan_incomeEntity.GLIDE_NO;
                return dal.CreateWEEKPLAN_INCOME(BussinessToDataAccess(weekplan_incomeEntity));
            }
            else
            {
                // For an existing row, id simply echoes the GLIDE_NO that was passed in.
                id = weekplan_incomeEntity.GLIDE_NO;
                return dal.UpdateWEEKPLAN_INCOME(BussinessToDataAccess(weekplan_incomeEntity));
            }
        }

        /// <summary>
        /// 创建操作
        /// </summary>
        /// <param name="weekplan_incomeEntity"></param>
                public int CreateWEEKPLAN_INCOME(WEEKPLAN_INCOMEEntity weekplan_incomeEntity)
        {
            WEEKPLAN_INCOMEDAL dal = new WEEKPLAN_INCOMEDAL();
            // Any GLIDE_NO already on the entity is overwritten with a new sequence value, so
            // afterwards the caller's object carries the new key.
            weekplan_incomeEntity.GLIDE_NO = new WEEKPLAN_INCOMEDAL().GetSequence();
            return dal.CreateWEEKPLAN_INCOME(BussinessToDataAccess(weekplan_incomeEntity));
        }


	     /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="glide_noList"></param>
        public int RemoveWEEKPLAN_INCOME(List<string> glide_noList)
        {
            // Keys are passed as strings, and the DAL's int result is returned unchanged.
            return new WEEKPLAN_INCOMEDAL().RemoveWEEKPLAN_INCOME(glide_noList);
        }



        #region 数据转换
                private WEEKPLAN_INCOMEEntity DataAccessToBussiness(WEEKPLAN_INCOME weekplan_income)
        {
                WEEKPLAN_INCOMEEntity entity= new WEEKPLAN_INCOMEEntity{
                GLIDE_NO = weekplan_income.GLIDE_NO ,
                WEEKPLAN_ID = weekplan_income.WEEKPLAN_ID ,
                INCOME_ACCOUNT = weekplan_income.INCOME_ACCOUNT ,
                INCOME_SUM = weekplan_income.INCOME_SUM 
                };
            return entity;
            }

       /// <summary>
       /// Copies the same four fields as DataAccessToBussiness, in the other direction. A field
       /// added to the entity must be added to both mappers, or it is dropped on the way to or from
       /// the DAL.
       /// </summary>
       private WEEKPLAN_INCOME BussinessToDataAccess(WEEKPLAN_INCOMEEntity  entity)
       {
                WEEKPLAN_INCOME weekplan_income= new WEEKPLAN_INCOME{
                GLIDE_NO = entity.GLIDE_NO ,
                WEEKPLAN_ID = entity.WEEKPLAN_ID ,
                INCOME_ACCOUNT = entity.INCOME_ACCOUNT ,
                INCOME_SUM = entity.INCOME_SUM 
            };
            return weekplan_income;
        }
        #endregion
    }
}
