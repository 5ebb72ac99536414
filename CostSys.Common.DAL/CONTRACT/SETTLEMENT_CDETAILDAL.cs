/*
 * Reads and writes settlement contract-detail rows (contract_settlement_cdetail) in two ways:
 * Smark.Data Expression calls on the SETTLEMENT_CDETAIL entity, and raw SQL run through CommonDAL
 * that joins contract_info. Each instance calls CommonDAL.InitConnection in its constructor before
 * any query runs. Rows are never physically removed: each remove method sets DELETE_FLAG to "1",
 * creation sets it to "0", and the list, lookup and joined queries return only rows with "0".
 * GetSequence hands out new IDs from an Oracle sequence, and creation does not assign one itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Smark.Data;
using CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 结算约定明细的数据操作类
    /// </summary>
    public class SETTLEMENT_CDETAILDAL
    {
        public SETTLEMENT_CDETAILDAL()
        {
            // This runs for every new instance, so the Expression and DBContext calls in the
            // methods below find a connection set up.
            CommonDAL.InitConnection();
        }
        #region<获取下一个ID>
        /// <summary>
        /// 获取下一个ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {

            // Each call advances the Oracle sequence, so a value that is fetched but never saved
            // is skipped for good.
            string sql = "select S_CONTRACT_SETTLEMENT_CDETAIL.NEXTVAL from dual";
            // The scalar arrives as a decimal and is parsed through its string form; a sequence
            // value above int.MaxValue makes int.Parse throw OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }
        #endregion
        #region<查询指定结算内容的结算约定明细记录>
        /// <summary>
        /// 查询指定结算内容的结算约定明细记录
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IList<SETTLEMENT_CDETAIL> GetAllSETTLEMENT_CDETAILList(String settlement_id)
        {
            // Both conditions are required, so soft-deleted details (flag "1") never appear. The
            // settlement id is a string here but an int in RemoveSettlement_cdetailBySid.
            Expression exp = SETTLEMENT_CDETAIL.settlement_id == settlement_id
                & SETTLEMENT_CDETAIL.delete_flag == "0";
            return exp.List<SETTLEMENT_CDETAIL>();
        }
        #endregion
        #region<指定ID结算约定明细信息记录>
        /// <summary>
        /// 指定ID结算约定明细信息记录
        /// </summary>
        /// <returns></returns>
        public SETTLEMENT_CDETAIL GetSETTLEMENT_CDETAILByID(int contractdetail_id)
        {
            // Returns the first matching row from ListFirst; a soft-deleted detail is not found
            // even though its row still exists.
            Expression exp = SETTLEMENT_CDETAIL.contractdetail_id == contractdetail_id
                & SETTLEMENT_CDETAIL.delete_flag == "0";
            return exp.ListFirst<SETTLEMENT_CDETAIL>();
        }
        #endregion

        #region <获取结算单明细K2数据>
        /// <summary>
        /// 获取结算单明细K2数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public System.Data.DataTable GetSETTLEMENT_K2ByID(int id)
        {
            // The inner join drops any detail whose contract_info row is missing or soft-deleted,
            // so this can return fewer rows than GetAllSETTLEMENT_CDETAILList for the same
            // settlement. The settlement id is quoted here, so it is compared as a text literal,
            // unlike the EC query.
            string sqlStr = string.Format(
                @"select a.contractdetail_id, a.settlement_id, a.noapply_sum_adjust, a.noapply_sum, 
                                                   a.send_sum, a.authorize_sum, a.oper_id, a.oper_time, a.contract_id, a.is_main, 
                                                   a.contract_sum, a.nocost_sum, a.usable_sum, a.change_declear_sum, a.apply_sum, 
                                                   a.withhold_sum, a.real_sum, a.requestpay_sum, a.nopay_sum, b.contract_display_id, b.contract_name
                                            from contract_settlement_cdetail a, contract_info b
                                            where a.contract_id = b.contract_id
                                              and a.settlement_id = '{0}'
                                              and a.delete_flag = '0'
                                              and b.delete_flag = '0'", id);
            // Only the first table of the returned DataSet is used, and this single query fills
            // it.
            return new CommonDAL().GetDataSet(sqlStr).Tables[0];
        }

        /// <summary>
        /// 获取结算单明细EC数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public System.Data.DataTable GetSETTLEMENT_ECByID(int id)
        {
            // Uses the same join and delete-flag rules as the K2 query but a narrower column set,
            // with settlement_id inlined unquoted as a number.
            string sqlStr = string.Format(
                @"select a.CONTRACTDETAIL_ID,b.contract_display_id,
                                                   b.contract_name,
                                                   a.contract_sum,
                                                   a.usable_sum,
                                                   a.change_declear_sum,
                                                   a.withhold_sum,
                                                   a.real_sum,
                                                   a.requestpay_sum,
                                                   a.send_sum,
                                                   a.authorize_sum
                                            from contract_settlement_cdetail a, contract_info b
                                            where a.contract_id = b.contract_id
                                              and a.settlement_id = {0}
                                              and a.delete_flag = '0'
                                              and b.delete_flag = '0'", id);
            return new CommonDAL().GetDataSet(sqlStr).Tables[0];
        }
        #endregion

        #region<结算单明细单修改操作>
        /// <summary>
        /// 结算单明细单修改操作
        /// </summary>
        /// <returns></returns>
        public int UpdateSETTLEMENT_CDETAIL(SETTLEMENT_CDETAIL settlement_cdetail)
        {
            // Matches on contractdetail_id alone, without the delete_flag filter, so a
            // soft-deleted row is updated too.
            Expression exp = SETTLEMENT_CDETAIL.contractdetail_id == settlement_cdetail.CONTRACTDETAIL_ID;
            // Every column listed below is overwritten from the argument, so callers must pass a
            // fully loaded entity, because any field left unset is written as it stands.
            // DELETE_FLAG and the key are not copied, so an update cannot delete or restore a row.
            // The method returns the count reported by Edit.
            return exp.Edit<SETTLEMENT_CDETAIL>(o =>
            {
                o.SETTLEMENT_ID = settlement_cdetail.SETTLEMENT_ID;
                o.NOAPPLY_SUM_ADJUST = settlement_cdetail.NOAPPLY_SUM_ADJUST;
                o.NOAPPLY_SUM = settlement_cdetail.NOAPPLY_SUM;
                o.SEND_SUM = settlement_cdetail.SEND_SUM;
                o.AUTHORIZE_SUM = settlement_cdetail.AUTHORIZE_SUM;
                o.OPER_ID = settlement_cdetail.OPER_ID;
                o.OPER_TIME = settlement_cdetail.OPER_TIME;
                o.CONTRACT_ID = settlement_cdetail.CONTRACT_ID;
                o.IS_MAIN = settlement_cdetail.IS_MAIN;
                o.CONTRACT_SUM = settlement_cdetail.CONTRACT_SUM;
                o.NOCOST_SUM = settlement_cdetail.NOCOST_SUM;
                o.USABLE_SUM = settlement_cdetail.USABLE_SUM;
                o.CHANGE_DECLEAR_SUM = settlement_cdetail.CHANGE_DECLEAR_SUM;
                o.APPLY_SUM = settlement_cdetail.APPLY_SUM;
                o.WITHHOLD_SUM = settlement_cdetail.WITHHOLD_SUM;
                o.REAL_SUM = settlement_cdetail.REAL_SUM;
                o.REQUESTPAY_SUM = settlement_cdetail.REQUESTPAY_SUM;
                o.NOPAY_SUM = settlement_cdetail.NOPAY_SUM;
            });
        }
        #endregion

        #region<结算单明细创建操作>
        /// <summary>
        /// 结算单明细单创建操作
        /// </summary>
        /// <returns></returns>
        public int CreateSETTLEMENT_CDETAIL(SETTLEMENT_CDETAIL settlement_cdetail)
        {
            // Forced to "0" before saving so that the lookups above see the new row, whatever the
            // caller set.
            settlement_cdetail.DELETE_FLAG = "0";
            return DBContext.Save(settlement_cdetail);
        }
        #endregion

        #region<结算约定明细删除操作>
        /// <summary>
        /// 结算约定明细删除操作
        /// </summary>
        /// <returns></returns>
        public int RemoveSETTLEMENT_CDETAIL(List<String> contractdetail_idList)
        {
            // Comparing with an array matches any ID in the list. Each matched row gets
            // DELETE_FLAG "1", and the number of edited rows is returned.
            Expression exp = SETTLEMENT_CDETAIL.contractdetail_id == contractdetail_idList.ToArray();
            return exp.Edit<SETTLEMENT_CDETAIL>(
                    o => { o.DELETE_FLAG = "1"; }
                    );
        }
        public int RemoveSETTLEMENT_CDETAIL(int contractdetail_id)
        {
            // Soft-deletes one detail by its ID. A row that is already flagged "1" still matches.
            Expression exp = SETTLEMENT_CDETAIL.contractdetail_id == contractdetail_id;
            return exp.Edit<SETTLEMENT_CDETAIL>(
                    o => { o.DELETE_FLAG = "1"; }
                    );
        }
        #endregion

        #region<按结算单删除结算约定明细>
        /// <summary>
        /// 按结算单删除结算约定明细
        /// </summary>
        /// <returns></returns>
        public int RemoveSettlement_cdetailBySid(int settlement_id)
        {
            // Marks every detail of the settlement as deleted in one edit, whatever each row's
            // current flag.
            Expression exp = SETTLEMENT_CDETAIL.settlement_id == settlement_id;
            return exp.Edit<SETTLEMENT_CDETAIL>(
                    o => { o.DELETE_FLAG = "1"; }
                    );
        }
        #endregion
    }
}
