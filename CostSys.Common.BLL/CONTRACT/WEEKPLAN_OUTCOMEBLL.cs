/*
 * Reads and writes week plan outcome rows, which carry payment request, company, sum, remark,
 * supply type and plan type data. Reads go through a new DAL per call and are mapped to business
 * entities, either by the private DataAccessToBussiness mapper for typed records or by
 * DataTableToEntity for DataTables. Writes map entities back with BussinessToDataAccess. In
 * UpdateWEEKPLAN_OUTCOME, a GLIDE_NO of zero selects the create path with a key taken from
 * GetSequence. The K2 and EC queries return raw DataTables, and GetWEEKPLAN_OUTCOMEByWID reuses
 * the K2 query to build entity lists.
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
         public class WEEKPLAN_OUTCOMEBLL
        {
		   /// <summary>
		   ///GetAllWEEKPLAN_OUTCOMEList
		   /// </summary>
		   public List<WEEKPLAN_OUTCOMEEntity> GetAllWEEKPLAN_OUTCOMEList()
			{
				// No DAL is kept in a field; every method makes its own instance.
				WEEKPLAN_OUTCOMEDAL dal = new WEEKPLAN_OUTCOMEDAL();
				IList<WEEKPLAN_OUTCOME> list = dal.GetAllWEEKPLAN_OUTCOMEList();
				  // A null list gives null; a non-null list, even an empty one, is mapped record
				  // by record into a new List.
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
		   ///GetWEEKPLAN_OUTCOMEById
		   /// </summary>
		   public WEEKPLAN_OUTCOMEEntity GetWEEKPLAN_OUTCOMEByID(Int32 glide_no)
			{
				WEEKPLAN_OUTCOMEDAL dal = new WEEKPLAN_OUTCOMEDAL();
				// The record is fetched twice, once to test for null and once to map it.
				if(dal.GetWEEKPLAN_OUTCOMEByID(glide_no)!= null)
				{
				return DataAccessToBussiness(dal.GetWEEKPLAN_OUTCOMEByID(glide_no)); 
				}
				else
				{
					return null;
				}			   
			}


           /// <summary>
           /// Returns the DAL's table as is, without mapping; the caller reads its columns
           /// directly.
           /// </summary>
           public DataTable GetWEEKPLAN_OUTCOMEK2ByID(int id)
            {
                WEEKPLAN_OUTCOMEDAL dal = new WEEKPLAN_OUTCOMEDAL();
                return dal.GetWEEKPLAN_OUTCOMEK2ByID(id);
            }

           public DataTable GetWEEKPLAN_OUTCOMEECByID(int id)
           {
               WEEKPLAN_OUTCOMEDAL dal = new WEEKPLAN_OUTCOMEDAL();
               return dal.GetWEEKPLAN_OUTCOMEECByID(id);
           }


           public List<WEEKPLAN_OUTCOMEEntity> GetWEEKPLAN_OUTCOMEByWID(int wid)
           {
               WEEKPLAN_OUTCOMEDAL dal = new WEEKPLAN_OUTCOMEDAL();
               // The same K2 query is used here with the week plan id, and its rows become outcome
               // entities through DataTableToEntity.
               DataTable dt = dal.GetWEEKPLAN_OUTCOMEK2ByID(wid);
               if (dt != null)
               {
                   return dt.DataTableToEntity<WEEKPLAN_OUTCOMEEntity>();
               }
               else
               {
                   return null;
               }
           }

         /// <summary>
        /// 修改操作,没有对象则添加
        /// </summary>
        /// <param name="weekplan_outcomeEntity"></param>
        public int UpdateWEEKPLAN_OUTCOME(WEEKPLAN_OUTCOMEEntity weekplan_outcomeEntity, out int id)
        {
            WEEKPLAN_OUTCOMEDAL dal = new WEEKPLAN_OUTCOMEDAL();
            // For example, GLIDE_NO 0 becomes the next sequence number, and id reports it so the
            // caller learns the new key. The entity passed in is changed as well.
            if (weekplan_outcomeEntity.GLIDE_NO == 0)
            {
                weekplan_outcomeEntity.GLIDE_NO = new WEEKPLAN_OUTCOMEDAL().GetSequence();
                id = weekplan_outcomeEntity.GLIDE_NO;
                return dal.CreateWEEKPLAN_OUTCOME(BussinessToDataAccess(weekplan_outcomeEntity));
            }
            else
            {
                // A nonzero GLIDE_NO is treated as an existing row and sent to the update call
                // with id left equal to it.
                id = weekplan_outcomeEntity.GLIDE_NO;
                return dal.UpdateWEEKPLAN_OUTCOME(BussinessToDataAccess(weekplan_outcomeEntity));
            }
        }

          /// <summary>
        /// 创建操作
        /// </summary>
        /// <param name="weekplan_outcomeEntity"></param>
                public int CreateWEEKPLAN_OUTCOME(WEEKPLAN_OUTCOMEEntity weekplan_outcomeEntity)
        {
            WEEKPLAN_OUTCOMEDAL dal = new WEEKPLAN_OUTCOMEDAL();
            // A fresh sequence value replaces whatever GLIDE_NO the entity held, even a nonzero
            // one.
            weekplan_outcomeEntity.GLIDE_NO = new WEEKPLAN_OUTCOMEDAL().GetSequence();
            return dal.CreateWEEKPLAN_OUTCOME(BussinessToDataAccess(weekplan_outcomeEntity));
        }


	     /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="glide_noList"></param>
        public int RemoveWEEKPLAN_OUTCOME(List<string> glide_noList)
        {
            // The whole list of string keys goes to the DAL in one call, and its int result is
            // returned.
            return new WEEKPLAN_OUTCOMEDAL().RemoveWEEKPLAN_OUTCOME(glide_noList);
        }



        #region 数据转换
                /// <summary>
                /// Each of the thirteen fields is copied one for one, so PLAN_TYPE and SUPPLY_TYPE
                /// survive the round trip only because both mappers list them.
                /// </summary>
                private WEEKPLAN_OUTCOMEEntity DataAccessToBussiness(WEEKPLAN_OUTCOME weekplan_outcome)
        {
                WEEKPLAN_OUTCOMEEntity entity= new WEEKPLAN_OUTCOMEEntity{
                GLIDE_NO = weekplan_outcome.GLIDE_NO ,
                WEEKPLAN_ID = weekplan_outcome.WEEKPLAN_ID ,
                CONTRACT_REQUEST_FLAG = weekplan_outcome.CONTRACT_REQUEST_FLAG ,
                REQUESTPAY_ID = weekplan_outcome.REQUESTPAY_ID ,
                REQUESTPAY_DISPLAY_ID = weekplan_outcome.REQUESTPAY_DISPLAY_ID ,
                CHECK_DATE = weekplan_outcome.CHECK_DATE ,
                COMPANY_NAME = weekplan_outcome.COMPANY_NAME ,
                PAY_REMARK = weekplan_outcome.PAY_REMARK ,
                PAY_SUM = weekplan_outcome.PAY_SUM ,
                REMARK = weekplan_outcome.REMARK ,
                SZ_NAME = weekplan_outcome.SZ_NAME ,
                SUPPLY_TYPE = weekplan_outcome.SUPPLY_TYPE ,
                PLAN_TYPE= weekplan_outcome.PLAN_TYPE 
                };
            return entity;
            }

       /// <summary>
       /// Mirrors DataAccessToBussiness field for field; a field missing here is not written by the
       /// DAL.
       /// </summary>
       private WEEKPLAN_OUTCOME BussinessToDataAccess(WEEKPLAN_OUTCOMEEntity  entity)
       {
                WEEKPLAN_OUTCOME weekplan_outcome= new WEEKPLAN_OUTCOME{
                GLIDE_NO = entity.GLIDE_NO ,
                WEEKPLAN_ID = entity.WEEKPLAN_ID ,
                CONTRACT_REQUEST_FLAG = entity.CONTRACT_REQUEST_FLAG ,
                REQUESTPAY_ID = entity.REQUESTPAY_ID ,
                REQUESTPAY_DISPLAY_ID = entity.REQUESTPAY_DISPLAY_ID ,
                CHECK_DATE = entity.CHECK_DATE ,
                COMPANY_NAME = entity.COMPANY_NAME ,
                PAY_REMARK = entity.PAY_REMARK ,
                PAY_SUM = entity.PAY_SUM ,
                REMARK = entity.REMARK ,
                SZ_NAME = entity.SZ_NAME ,
                  SUPPLY_TYPE=entity.SUPPLY_TYPE,
                  PLAN_TYPE =entity.PLAN_TYPE 
            };
            return weekplan_outcome;
        }
        #endregion
    }
}
