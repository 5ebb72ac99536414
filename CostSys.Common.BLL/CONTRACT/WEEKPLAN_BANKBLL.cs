/*
 * Business-layer wrapper for weekly-plan bank records: it reads rows through WEEKPLAN_BANKDAL and
 * maps them to WEEKPLAN_BANKEntity objects, and for writes it maps entities back to data-access
 * objects. Every method builds its own DAL instance, so calls share no state. A zero GLIDE_NO
 * marks a new record, which is given a key from the DAL sequence before it is inserted.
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
         public class WEEKPLAN_BANKBLL
        {
		   /// <summary>
		   ///GetAllWEEKPLAN_BANKList
		   /// </summary>
		   public List<WEEKPLAN_BANKEntity> GetAllWEEKPLAN_BANKList()
			{
				WEEKPLAN_BANKDAL dal = new WEEKPLAN_BANKDAL();
				IList<WEEKPLAN_BANK> list = dal.GetAllWEEKPLAN_BANKList();
				  // A null list from the DAL is passed on as null rather than as an empty list.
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
		   ///GetWEEKPLAN_BANKById
		   /// </summary>
		   public WEEKPLAN_BANKEntity GetWEEKPLAN_BANKByID(Int32 glide_no)
			{
				WEEKPLAN_BANKDAL dal = new WEEKPLAN_BANKDAL();
				// The DAL lookup runs twice, once for this null check and again for the
				// conversion.
				if(dal.GetWEEKPLAN_BANKByID(glide_no)!= null)
				{
				return DataAccessToBussiness(dal.GetWEEKPLAN_BANKByID(glide_no)); 
				}
				else
				{
					return null;
				}			   
			}


            public DataTable GetWEEKPLAN_BAND_K2ByID(int id)
            {
                WEEKPLAN_BANKDAL dal = new WEEKPLAN_BANKDAL();
                return dal.GetWEEKPLAN_BAND_K2ByID(id);
            }

            public DataTable GetWEEKPLAN_BAND_ECByID(int id)
            {
                WEEKPLAN_BANKDAL dal = new WEEKPLAN_BANKDAL();
                return dal.GetWEEKPLAN_BAND_ECByID(id);
            }

            public List<WEEKPLAN_BANKEntity> GetWEEKPLAN_BANKByWID(int wid)
            {
                WEEKPLAN_BANKDAL dal = new WEEKPLAN_BANKDAL();
               // The K2 query is reused here with the weekplan id as its argument, and rows are
               // mapped through the DataTableToEntity extension instead of the private converter.
               DataTable dt= dal.GetWEEKPLAN_BAND_K2ByID(wid);
               if (dt != null)
               {
                   return dt.DataTableToEntity<WEEKPLAN_BANKEntity>();
               }
               else
               {
                   return null;
               }
            }


          /// <summary>
        /// 修改操作,没有对象则添加
        /// </summary>
        /// <param name="weekplan_bankEntity"></param>
        public int UpdateWEEKPLAN_BANK(WEEKPLAN_BANKEntity weekplan_bankEntity, ref int id)
        {
            WEEKPLAN_BANKDAL dal = new WEEKPLAN_BANKDAL();
            // A zero key means an insert. For example, GLIDE_NO 0 takes a sequence value such as
            // 57, id becomes 57, and the row is created. A key of 12 sets id to 12 and updates
            // that row. The DAL's int result is returned either way.
            if (weekplan_bankEntity.GLIDE_NO == 0)
            {
                weekplan_bankEntity.GLIDE_NO = new WEEKPLAN_BANKDAL().GetSequence();
                id = weekplan_bankEntity.GLIDE_NO;
                return dal.CreateWEEKPLAN_BANK(BussinessToDataAccess(weekplan_bankEntity));
            }
            else
            {
                id = weekplan_bankEntity.GLIDE_NO;
                return dal.UpdateWEEKPLAN_BANK(BussinessToDataAccess(weekplan_bankEntity));
            }
        }

        /// <summary>
        /// 创建操作
        /// </summary>
        /// <param name="weekplan_bankEntity"></param>
                public int CreateWEEKPLAN_BANK(WEEKPLAN_BANKEntity weekplan_bankEntity)
        {
            WEEKPLAN_BANKDAL dal = new WEEKPLAN_BANKDAL();
            // Unlike UpdateWEEKPLAN_BANK, this always replaces any GLIDE_NO the caller set with a
            // new sequence value.
            weekplan_bankEntity.GLIDE_NO = new WEEKPLAN_BANKDAL().GetSequence();
            return dal.CreateWEEKPLAN_BANK(BussinessToDataAccess(weekplan_bankEntity));
        }


	     /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="glide_noList"></param>
        public int RemoveWEEKPLAN_BANK(List<string> glide_noList)
        {
            // Keys are passed to the DAL as strings.
            return new WEEKPLAN_BANKDAL().RemoveWEEKPLAN_BANK(glide_noList);
        }



        #region 数据转换
                /// <summary>
                /// Only these four fields are copied, so any other property keeps its default.
                /// </summary>
                private WEEKPLAN_BANKEntity DataAccessToBussiness(WEEKPLAN_BANK weekplan_bank)
        {
                WEEKPLAN_BANKEntity entity= new WEEKPLAN_BANKEntity{
                GLIDE_NO = weekplan_bank.GLIDE_NO ,
                WEEKPLAN_ID = weekplan_bank.WEEKPLAN_ID ,
                PARTNER_CARD_NO = weekplan_bank.PARTNER_CARD_NO ,
                BANK_BALANCE = weekplan_bank.BANK_BALANCE 
                };
            return entity;
            }

       /// <summary>
       /// Mirrors DataAccessToBussiness field for field, so a change to one mapping needs the same
       /// change in the other.
       /// </summary>
       private WEEKPLAN_BANK BussinessToDataAccess(WEEKPLAN_BANKEntity  entity)
       {
                WEEKPLAN_BANK weekplan_bank= new WEEKPLAN_BANK{
                GLIDE_NO = entity.GLIDE_NO ,
                WEEKPLAN_ID = entity.WEEKPLAN_ID ,
                PARTNER_CARD_NO = entity.PARTNER_CARD_NO ,
                BANK_BALANCE = entity.BANK_BALANCE 
            };
            return weekplan_bank;
        }
        #endregion
    }
}
