/*
 * Passes subscription data for a house between callers and the data layer. The main read bundles
 * the subscription record with the house's client and discount rows into one SUBSCRIPTIONList,
 * like the signing read but without a sign record. The EC reads return raw DataTables from
 * HOUSESDAL and SUBSCRIPTIONDAL. The list query maps rows to SUBCRIPTIONEntity_TZ. The create,
 * update and two approval calls forward their arguments unchanged and return the DAL's integer.
 * Nothing is cached or shared, because each method creates fresh DAL objects.
 */
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.DAL.HOUSES;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace CostSys.Common.BLL.HOUSES
{
	public class SUBSCRIPTIONBLL
	{
		/// <summary>
		/// 根据房源ID获取认购信息
		/// </summary>
		/// <param name="houses_id"></param>
		/// <returns></returns>
        public SUBSCRIPTIONList GetSubInfoByHouses_ID(int houses_id)
		{
            SUBSCRIPTIONList model = new SUBSCRIPTIONList();
            SUBSCRIPTIONDAL dal = new SUBSCRIPTIONDAL();
            HOUSESDAL dalh = new HOUSESDAL();
            // FirstOrDefault keeps the first mapped subscription row; if none maps, SUBSCRIPTION
            // is left null while the two lists are still filled from their own queries.
            SUBSCRIPTIONEntity entity = CommonFunction.DataTableToEntity<SUBSCRIPTIONEntity>(dal.GetSUBSCRIPTIONByHOUSES_ID(houses_id)).FirstOrDefault();
            // Client and discount rows come from HOUSESDAL, not SUBSCRIPTIONDAL, keyed by the same
            // house id.
            List<HOUSES_CLIENTEntity> list = CommonFunction.DataTableToEntity<HOUSES_CLIENTEntity>(dalh.GetHOUSESCLIENTByHouses_ID(houses_id));
            List<HOUSES_DISCOUNTEntity> zk_list = CommonFunction.DataTableToEntity<HOUSES_DISCOUNTEntity>(dalh.GetHOUSESDISCOUNTByHouses_ID(houses_id));
            model.SUBSCRIPTION = entity;
            model.HOUSES_CLIENTList = list;
            model.HOUSES_DISCOUNTList = zk_list;
            return model;
        }

        /// <summary>
        /// 获取工作流详细信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESDISCOUNTECByHouses_ID(int houses_id)
        {
            // Workflow details arrive as three separate tables, discounts here, then clients and
            // the subscription below, so a caller wanting all of them makes three calls with the
            // same house id.
            HOUSESDAL dal = new HOUSESDAL();
            return dal.GetHOUSESDISCOUNTECByHouses_ID(houses_id);
        }
        /// <summary>
        /// 获取工作流详细信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESCLIENTECByHouses_ID(int houses_id)
        {
            HOUSESDAL dal = new HOUSESDAL();
            return dal.GetHOUSESCLIENTECByHouses_ID(houses_id);
        }

        /// <summary>
        /// 获取工作流详细信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSUBSCRIPTIONECByHOUSES_ID(int houses_id)
        {
            // Unlike GetSubInfoByHouses_ID, the table is not mapped to entities or trimmed to one
            // row.
            SUBSCRIPTIONDAL dal = new SUBSCRIPTIONDAL();
            return dal.GetSUBSCRIPTIONECByHOUSES_ID(houses_id);
        }
        /// <summary>
        /// 获取认购列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_id"></param>
        /// <param name="room_no"></param>
        /// <returns></returns>
        public List<SUBCRIPTIONEntity_TZ> GETSUBCRIPTIONLIST(string obj_id, string balcony_id, string room_no)
        {
            SUBSCRIPTIONDAL dal = new SUBSCRIPTIONDAL();
            DataTable dt = dal.GETSUBCRIPTIONLIST(obj_id, balcony_id, room_no);
            // A null table yields null instead of an empty list, so callers must test for null.
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<SUBCRIPTIONEntity_TZ>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 添加认购计划
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int CreateSUBSCRIPTION(SUBSCRIPTIONEntity model, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            SUBSCRIPTIONDAL dal = new SUBSCRIPTIONDAL();
            // The client and discount lists travel with the subscription record, so the DAL
            // receives all three in one call.
            return dal.CreateSUBSCRIPTION(model, list, zklist);

        }
        /// <summary>
        /// 更新认购计划
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int UpdateSUBSCRIPTION(SUBSCRIPTIONEntity model, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            SUBSCRIPTIONDAL dal = new SUBSCRIPTIONDAL();
            return dal.UpdateSUBSCRIPTION(model, list, zklist);
        }
        /// <summary>
        /// 审批再售认购
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSUBSCRIPTIONByID(int id, string k2_flag, string k2_time)
        {
            SUBSCRIPTIONDAL dal = new SUBSCRIPTIONDAL();
            // The flag and time strings go to the DAL unchecked; this method and
            // ApprovalSUBSCRIPTIONByID2 differ only in which DAL method they call.
            return dal.ApprovalSUBSCRIPTIONByID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// 审批地上物认购
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSUBSCRIPTIONByID2(int id, string k2_flag, string k2_time)
        {
            SUBSCRIPTIONDAL dal = new SUBSCRIPTIONDAL();
            return dal.ApprovalSUBSCRIPTIONByID2(id, k2_flag, k2_time);
        } 
	}
}
