/*
 * Passes signing (SIGN) data for a house between callers and the data layer, turning query tables
 * into entity objects on the way out. The combined read collects the sign record, the subscription
 * record, the client rows and the discount rows for one house id into a single SIGNList. The
 * writes and approvals hand their arguments straight to SIGNDAL and return its integer result
 * unchanged. No state is kept between calls: each method builds its own DAL objects, so the
 * methods can be called in any order.
 */
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.DAL.HOUSES;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace CostSys.Common.BLL.HOUSES
{
	public class SIGNBLL
	{
		/// <summary>
		/// Runs four separate queries keyed by the same house id and bundles the results, so the
		/// sign and subscription parts come from different DAL classes and the client and discount
		/// parts from HOUSESDAL.
		/// </summary>
		public SIGNList GetSIGNInfoByHouses_ID(int houses_id)
		{
            SIGNList model = new SIGNList();
			SIGNDAL dal = new SIGNDAL();
            SUBSCRIPTIONDAL dal2 = new SUBSCRIPTIONDAL();
            HOUSESDAL dalh = new HOUSESDAL();
			// FirstOrDefault keeps only the first mapped row, so extra sign rows for the house are
			// ignored and SIGN is null when none map; the subscription read below follows the same
			// rule.
			SIGNEntity entity =  CommonFunction.DataTableToEntity<SIGNEntity>(dal.GetSIGNByHOUSES_ID(houses_id)).FirstOrDefault();
            SUBSCRIPTIONEntity SUBentity = CommonFunction.DataTableToEntity<SUBSCRIPTIONEntity>(dal2.GetSUBSCRIPTIONByHOUSES_ID(houses_id)).FirstOrDefault();
            List<HOUSES_CLIENTEntity> list = CommonFunction.DataTableToEntity<HOUSES_CLIENTEntity>(dalh.GetHOUSESCLIENTByHouses_ID(houses_id));
            List<HOUSES_DISCOUNTEntity> zk_list = CommonFunction.DataTableToEntity<HOUSES_DISCOUNTEntity>(dalh.GetHOUSESDISCOUNTByHouses_ID(houses_id));
 
            model.SIGN = entity;
            model.SUBSCRIPTION = SUBentity;
            model.HOUSES_CLIENTList = list;
            model.HOUSES_DISCOUNTList = zk_list;
			return model;
		}

        /// <summary>
        /// 获取工作流签约详细信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSIGNECByHOUSES_ID(int houses_id)
        {
            // The table is returned unmapped, so callers read its columns by name.
            SIGNDAL dal = new SIGNDAL();
            return dal.GetSIGNECByHOUSES_ID(houses_id);
        }

        /// <summary>
        /// 添加签约计划
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int CreateSIGN(SIGNEntity model, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            SIGNDAL dal = new SIGNDAL();
            // The client and discount lists go to the DAL together with the sign record; whatever
            // integer SIGNDAL reports is passed back as is.
            return dal.CreateSIGN(model, list,zklist);

        }

        /// <summary>
        /// 更新签约计划
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int UpdateSIGN(SIGNEntity model, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            SIGNDAL dal = new SIGNDAL();
            return dal.UpdateSIGN(model, list, zklist);
        }

        /// <summary>
        /// 审批再售签约
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSIGNByID(int id, string k2_flag, string k2_time)
        {
            SIGNDAL dal = new SIGNDAL();
           // The flag and time strings are not parsed or checked here; this path and
           // ApprovalSIGNByID2 differ only in which DAL method receives them.
           return dal.ApprovalSIGNByID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// 审批地上物签约
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSIGNByID2(int id, string k2_flag, string k2_time)
        {
            SIGNDAL dal = new SIGNDAL();
            return dal.ApprovalSIGNByID2(id, k2_flag, k2_time);
        }

        /// <summary>
        /// 获取签约列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_id"></param>
        /// <param name="room_no"></param>
        /// <returns></returns>
        public List<SIGNEntity_TZ> GETSIGNLIST(string obj_id, string balcony_id, string room_no)
        {
            SIGNDAL dal = new SIGNDAL();
            DataTable dt = dal.GETSIGNLIST(obj_id, balcony_id, room_no);
            // A null table becomes a null list rather than an empty one, so callers must check for
            // null before iterating.
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<SIGNEntity_TZ>(dt);
            }
            else
            {
                return null;
            }
        }
    }
}
