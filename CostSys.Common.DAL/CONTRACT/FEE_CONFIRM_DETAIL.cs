/*
 * Reads and writes CONTRACT_FEE_CONFIRM_DETAIL rows, the line items of a fee confirmation, using
 * soft deletion: a row is live when DELETE_FLAG is "0" and deleted when it is "1". Creation stamps
 * "0", both Remove overloads stamp "1", all reads filter on "0", and the update matches rows by
 * GLIDE_NO alone. Single-table work goes through Smark.Data expressions. The three lookups by
 * FEE_CONFIRM_ID run raw SQL through CommonDAL, join CONTRACT_INFO and return the first DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data.Mappings;


namespace CostSys.Common.DAL.CONTRACT
{
    public class FEE_CONFIRM_DETAILDAL
    {

        public FEE_CONFIRM_DETAILDAL()
        {
            // CommonDAL.InitConnection runs in the constructor, so it has already been called
            // before any method of this instance is used.
            CommonDAL.InitConnection();
        }

        #region 得到当前序列
        /// <summary>
        /// 得到当前序列
        /// </summary>
        /// <returns>返回当前序列</returns>
        public int GetSequence()
        {
            // NEXTVAL advances the sequence on every call, so two calls never return the same
            // number, and a drawn number that is never saved leaves a gap; selecting from dual
            // yields exactly one row.
            string commandText = "select S_CONTRACT_FEE_CONFIRM_DETAIL.NEXTVAL from dual";

            CommonDAL commonService = new CommonDAL();
            // The decimal result goes through ToString and Int32.Parse, so a sequence value above
            // Int32.MaxValue raises an OverflowException rather than being truncated.
            return Int32.Parse(commonService.QueryResult<Decimal>(commandText).ToString()); ;
        }

        #endregion

        #region 获取所有CONTRACT_FEE_CONFIRM_DETAIL列表
        /// <summary>
        /// 获取所有CONTRACT_FEE_CONFIRM_DETAIL列表
        /// </summary>
        /// <returns>CONTRACT_FEE_CONFIRM_DETAIL列表</returns>
        public IList<FEE_CONFIRM_DETAIL> GetAllFEE_CONFIRM_DETAILList()
        {
            Expression expr = null;

            // Only live rows are listed; rows flagged "1" never appear.
            expr = FEE_CONFIRM_DETAIL.delete_flag == "0";

            return expr.List<FEE_CONFIRM_DETAIL>();
        }
        #endregion

        #region 根据ID取得CONTRACT_FEE_CONFIRM_DETAIL实体
        /// <summary>
        /// 根据ID取得CONTRACT_FEE_CONFIRM_DETAIL实体
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns>CONTRACT_FEE_CONFIRM_DETAIL实体</returns>
        public FEE_CONFIRM_DETAIL GetFEE_CONFIRM_DETAILByID(Int32 glide_no)
        {
            Expression expr = null;

            // Both conditions must hold, so asking for a soft-deleted id behaves as if the row did
            // not exist.
            expr = FEE_CONFIRM_DETAIL.glide_no == glide_no & FEE_CONFIRM_DETAIL.delete_flag == "0";

            return expr.ListFirst<FEE_CONFIRM_DETAIL>();
        }


        #endregion






        #region 更新CONTRACT_FEE_CONFIRM_DETAIL记录
        /// <summary>
        /// 更新CONTRACT_FEE_CONFIRM_DETAIL记录
        /// </summary>
        /// <returns>更新是否成功</returns>
        public int UpdateFEE_CONFIRM_DETAIL(CostSys.DataAccess.Entities.CONTRACT.FEE_CONFIRM_DETAIL fee_confirm_detail)
        {
            Expression expr = null;
            int rec = -1;

            // The match uses GLIDE_NO without the delete flag, so a soft-deleted row is edited as
            // well.
            expr = FEE_CONFIRM_DETAIL.glide_no == fee_confirm_detail.GLIDE_NO;
            rec = expr.Edit<FEE_CONFIRM_DETAIL>(o =>
                {
                    // Only these five columns are assigned from the argument; GLIDE_NO and
                    // DELETE_FLAG are not assigned here.
                    o.FEE_CONFIRM_ID = fee_confirm_detail.FEE_CONFIRM_ID;
                    o.BUILD_UNIT = fee_confirm_detail.BUILD_UNIT;
                    o.CONTRACT_ID = fee_confirm_detail.CONTRACT_ID;
                    o.CUT_FEE = fee_confirm_detail.CUT_FEE;
                    o.REMARK = fee_confirm_detail.REMARK;
                });
            return rec;
        }

        #endregion

        #region 添加CONTRACT_FEE_CONFIRM_DETAIL记录
        /// <summary>
        /// 添加CONTRACT_FEE_CONFIRM_DETAIL记录
        /// </summary>
        /// <returns>添加是否成功</returns>
        public int CreateFEE_CONFIRM_DETAIL(CostSys.DataAccess.Entities.CONTRACT.FEE_CONFIRM_DETAIL fee_confirm_detail)
        {
            // The flag is set on the caller's own object before saving, so the passed entity is
            // changed and the new row starts live.
            fee_confirm_detail.DELETE_FLAG="0";

            return DBContext.Save(fee_confirm_detail);
        }
        #endregion

        #region 根据id删除CONTRACT_FEE_CONFIRM_DETAIL记录
        /// <summary>
        /// 根据id删除CONTRACT_FEE_CONFIRM_DETAIL记录
        /// </summary>
        /// <param name="glide_noList">id列表</param>
        /// <returns>删除是否成功</returns>
        public int RemoveFEE_CONFIRM_DETAIL(List<string> glide_noList)
        {
            Expression expr = null;
            // The whole id array goes into one expression, so every listed GLIDE_NO is flagged by
            // a single Edit call; ids arrive as strings here, while the overload below takes one
            // int.
            expr = FEE_CONFIRM_DETAIL.glide_no == glide_noList.ToArray();
            return expr.Edit<FEE_CONFIRM_DETAIL>(o =>
            {
                // Rows are marked deleted rather than removed, so they stay in the table and every
                // read in this class skips them.
                o.DELETE_FLAG = "1";
            });
        }

        #endregion

        #region 根据glide_no删除CONTRACT_FEE_CONFIRM_DETAIL记录
        /// <summary>
        /// 根据glide_no删除CONTRACT_FEE_CONFIRM_DETAIL记录
        /// </summary>
        /// <param name="glide_no">id</param>
        /// <returns>删除是否成功</returns>
        public int RemoveFEE_CONFIRM_DETAIL(int glide_no)
        {
            Expression expr = null;
            // Same soft delete for a single GLIDE_NO; a row already flagged "1" is simply set to
            // "1" again.
            expr = FEE_CONFIRM_DETAIL.glide_no == glide_no;
            return expr.Edit<FEE_CONFIRM_DETAIL>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        #endregion

        #region 金蝶获取项目付款确认单详细K2
        /// <summary>
        /// 根据付款确认单ID取得确认单明细
        /// </summary>
        /// <param name="fee_confirm_id">付款确认单ID</param>
        /// <returns>付款确认单明细数据全集</returns>
        public DataTable GetAllFEE_CONFIRM_DETAILListByFCID(int fee_confirm_id)
        {
            // The inner join drops any detail whose contract is missing from CONTRACT_INFO or
            // soft-deleted there. For example, fee_confirm_id 7 with three live details, one of
            // whose contracts is flagged "1", returns two rows. The id is an int, so the formatted
            // text holds only digits and possibly a minus sign.
            string cmdStr = string.Format(@"select t1.*, t2.contract_display_id, t2.contract_name
                                              from contract_fee_confirm_detail t1, contract_info t2
                                             where t1.contract_id = t2.contract_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t1.fee_confirm_id = {0}
                                            ", fee_confirm_id);

            CommonDAL cd = new CommonDAL();
            // Only the first table of the returned DataSet is used, since the command is a single
            // SELECT.
            return cd.GetDataSet(cmdStr).Tables[0];
        }
        #endregion

        #region 金蝶获取项目付款确认单详细K2
        /// <summary>
        /// 根据付款确认单ID取得确认单明细K2数据
        /// </summary>
        /// <param name="id">付款确认单ID</param>
        /// <returns>付款确认单明细K2数据全集</returns>
        public DataTable GetFEE_CONFIRM_DETAIL_K2ByID(int id)
        {
            // Same rows as GetAllFEE_CONFIRM_DETAILListByFCID, but with a fixed column list: the
            // contract's display id stands in for CONTRACT_ID, and contract_name is left out.
            string cmdStr = string.Format(@"select t1.glide_no,
                                                   t1.fee_confirm_id,
                                                   t2.contract_display_id,
                                                   t1.build_unit,
                                                   t1.cut_fee,
                                                   t1.remark
                                              from contract_fee_confirm_detail t1, contract_info t2
                                             where t1.contract_id = t2.contract_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t1.fee_confirm_id = {0}
                                            ", id);
            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
        }
        #endregion

        #region 恩成获取项目付款确认单详细K2
        /// <summary>
        /// 根据付款确认单ID取得确认单明细EC数据
        /// </summary>
        /// <param name="id">付款确认单ID</param>
        /// <returns>付款确认单明细EC数据全集</returns>
        public DataTable GetFEE_CONFIRM_DETAIL_ECByID(int id)
        {
            // Narrower still than the K2 query: glide_no and fee_confirm_id are dropped, leaving
            // display id, build unit, cut fee and remark, while the join and both delete-flag
            // filters stay identical.
            string cmdStr = string.Format(@"select t2.contract_display_id,
                                                   t1.build_unit,
                                                   t1.cut_fee,
                                                   t1.remark
                                              from contract_fee_confirm_detail t1, contract_info t2
                                             where t1.contract_id = t2.contract_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t1.fee_confirm_id = {0}
                                            ", id);

            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
        }
        #endregion
    }
}
