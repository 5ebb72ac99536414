/*
 * Business-layer service for payment requests that sits between callers and REQUESTPAYDAL and
 * converts between the business REQUESTPAYEntity and the data-access REQUESTPAY. The main save
 * path, UpdateREQUESTPAY, writes the request header first and keeps its id in a local. On an
 * update it also deletes the stored pay-detail and withhold rows. It then saves the submitted
 * pay-detail, withhold and payment-type rows against that id, and finally deletes and re-adds the
 * linked purchase orders. Most query methods pass their filters straight to the DAL and turn the
 * returned DataTable into entity lists with CommonFunction.DataTableToEntity, returning null when
 * the DAL gives null. No instance state is kept; every method builds its own DAL or BLL objects.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.BAS;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// Has no fields, so separate calls share nothing. The only shared value is the ref counter
    /// that UpdateREQUESTPAY threads through its child saves.
    /// </summary>
    public class REQUESTPAYBLL
    {
        #region 生成正式付款申请单
        /// <summary>
        /// 根据提交的付款申请主表实体以及该申请单下的实付详情、预留详情、采购订单等实体，生成正式付款申请单
        /// </summary>
        /// <param name="requestpayEntity"></param>
        /// <param name="requestpay_paydetailList"></param>
        /// <param name="requestpay_withholdList"></param>
        /// <param name="cgddLst"></param>
        /// <param name="paymentLst"></param>
        /// <returns></returns>
        public int UpdateREQUESTPAY(REQUESTPAYEntity requestpayEntity,
            List<REQUESTPAY_PAYDETAILEntity> requestpay_paydetailList, List<REQUESTPAY_WITHHOLDEntity> requestpay_withholdList,
            List<PURCHASEEntity> cgddLst, List<REQUESTPAY_PAYTYPEEntity> paymentLst)
        {
            // The BLL helpers save single child rows. The DAL helpers do the bulk deletes and the
            // per-glide-number calls made before each save.
            REQUESTPAYDAL requestpayDAL = new REQUESTPAYDAL();
            REQUESTPAY_PAYDETAILBLL requestpay_paydetailBLL = new REQUESTPAY_PAYDETAILBLL();
            REQUESTPAY_WITHHOLDBLL requestpay_withholdBLL = new REQUESTPAY_WITHHOLDBLL();
            REQUESTPAY_PAYDETAILDAL requestpay_paydetailDAL = new REQUESTPAY_PAYDETAILDAL();
            REQUESTPAY_WITHHOLDDAL requestpay_withholdDAL = new REQUESTPAY_WITHHOLDDAL();
            // The header write alone sets result. i is passed by ref to every child save, in
            // order: pay details, then withholds, then payment types. requestpay_id, objId and
            // companyId are taken from the header here and reused when the purchase orders are
            // stamped at the end.
            int result = 0; int i = 0; int requestpay_id = 0; string objId = ""; string companyId = "";
            //如果当前请求的对象主键ID为0，则对象是需要创建的
            if (requestpayEntity.REQUESTPAY_ID == 0)
            {
                // The new id is set on the entity before it is mapped and created, so the header
                // row and every new child row get the same value. For example, if GetSequence
                // returns 1057, the header is created as 1057 and each detail with GLIDE_NO 0
                // later gets REQUESTPAY_ID 1057.
                requestpayEntity.REQUESTPAY_ID = new REQUESTPAYDAL().GetSequence();
                requestpay_id = requestpayEntity.REQUESTPAY_ID;
                // These are kept as strings because the purchase-order entities take XMID and GSID
                // as strings. For example, OBJ_ID 12 becomes "12".
                objId = requestpayEntity.OBJ_ID.ToString();
                companyId = requestpayEntity.COMPANY_ID.ToString();
                // A new header has no child rows yet, so this branch deletes nothing before the
                // child lists are saved.
                result = requestpayDAL.CreateREQUESTPAY(BussinessToDataAccess(requestpayEntity));
            }
            else
            {
                // On the update path the id comes from the caller and is not regenerated, so
                // existing child rows keyed by this id stay linked.
                requestpay_id = requestpayEntity.REQUESTPAY_ID;
                objId = requestpayEntity.OBJ_ID.ToString();
                companyId = requestpayEntity.COMPANY_ID.ToString();
                // The full entity is mapped and written. Any field left unset on the submitted
                // entity is written as its default.
                result = requestpayDAL.UpdateREQUESTPAY(BussinessToDataAccess(requestpayEntity));
                // All stored pay-detail rows for this request are deleted before the submitted
                // list is saved. That makes the submitted list a full replacement: a row the
                // caller leaves out does not come back.
                requestpay_paydetailDAL.RemoveREQUESTPAY_PAYDETAILByRID(requestpayEntity.REQUESTPAY_ID);
                // Withhold rows are cleared in the same way for the same reason, so the withhold
                // list also replaces what was stored.
                requestpay_withholdDAL.RemoveREQUESTPAY_WITHHOLDByRID(requestpayEntity.REQUESTPAY_ID);
            }
            // requestpay_paydetailList must not be null, because it is iterated with no null
            // check. An empty list just saves no pay details.
            foreach (REQUESTPAY_PAYDETAILEntity entity in requestpay_paydetailList)
            {
                //如当前实付款项存在，则修改该实付款项
                if (entity.GLIDE_NO != 0)
                {
                    // A non-zero GLIDE_NO marks a row that already has a glide number. This call
                    // runs for it before the shared save, and the row keeps whatever REQUESTPAY_ID
                    // it already carries rather than being restamped.
                    requestpay_paydetailDAL.UpdateREQUESTPAY_PAYDETAILByGN(entity.GLIDE_NO);
                }
                else
                {
                    // A new row (GLIDE_NO 0) is tied to the header only here, using the id
                    // assigned or kept above.
                    entity.REQUESTPAY_ID = requestpay_id;
                }
                // New and existing rows both go through this save, and each one receives the same
                // running counter i.
                requestpay_paydetailBLL.UpdateREQUESTPAY_PAYDETAIL(entity, ref i);
            }
            // Follows the same pattern as the pay-detail loop. requestpay_withholdList must
            // likewise be non-null, and a zero GLIDE_NO means a new row that takes the header id.
            foreach (REQUESTPAY_WITHHOLDEntity entity in requestpay_withholdList)
            {
                //如当前预留款项存在，则更新该预留款项
                if (entity.GLIDE_NO != 0)
                {
                    // As with pay details, this runs only for rows that already have a glide
                    // number and happens before the shared save for that row.
                    requestpay_withholdDAL.UpdateREQUESTPAY_WITHHOLDByGN(entity.GLIDE_NO);
                }
                else
                {
                    entity.REQUESTPAY_ID = requestpay_id;
                }
                // The counter i carries on from the pay-detail loop rather than restarting.
                requestpay_withholdBLL.UpdateREQUESTPAY_WITHHOLD(entity, ref i);
            }
            // paymentLst is the only child list checked for null. Passing null skips payment-type
            // saves entirely, and no earlier payment-type rows are deleted in this method.
            if (paymentLst != null)
            {
                //付款方式
                foreach (REQUESTPAY_PAYTYPEEntity entity in paymentLst)
                {
                    // Unlike the detail lists, every payment-type row is restamped with the header
                    // id whatever it carried before. A fresh REQUESTPAY_PAYTYPEBLL is built for
                    // each row.
                    entity.REQUESTPAY_ID = requestpay_id;
                    new BLL.CONTRACT.REQUESTPAY_PAYTYPEBLL().UpdateREQUESTPAY_PAYTYPE(entity, ref i);
                }
            }
            //根据主键删除采购订单信息
            var cgddBll = new BLL.CONTRACT.CGDDBLL();
            // Runs on every save, including a new request and a null or empty cgddLst. So passing
            // no purchase orders removes the links stored for this request id.
            cgddBll.RemoveCGDD(requestpay_id);
            //如果提交的采购订单信息不为空，则绑定相应的采购订单
            if (cgddLst != null && cgddLst.Count > 0)
            {
                // Each submitted purchase order is added again with fresh project, company and
                // request keys. Values the caller set in XMID, GSID or REQUESTPAY_ID are
                // overwritten.
                foreach (PURCHASEEntity entity in cgddLst)
                {
                    entity.XMID = objId;
                    entity.GSID = companyId;
                    entity.REQUESTPAY_ID = requestpay_id;
                    // Purchase orders are created one by one after the removal above, so the
                    // stored set ends up matching cgddLst.
                    cgddBll.CreateCGDD(entity);
                }
            }
            // Only the header create or update result is returned; the child and purchase-order
            // saves do not change it.
            return result;
        }
        #endregion

        /// <summary>
        /// 根据提交的待处理的付款申请单信息，生成非正式的付款申请单
        /// </summary>
        /// <param name="requestpayEntity"></param>
        /// <returns></returns>
        public int UpdateREQUESTPAY_wpflag(REQUESTPAYEntity requestpayEntity)
        {
            // Updates only the header row. No child rows, payment types or purchase orders are
            // touched.
            var requestpayDAL = new REQUESTPAYDAL();
            int result = 0;
            // A request with no id (0) is not created here: nothing is written and 0 is returned,
            // the same as a write that affected nothing.
            if (requestpayEntity.REQUESTPAY_ID == 0)
            {
                return 0;
            }
            else
            {
                // Returns the DAL's update result for the existing request.
                result = requestpayDAL.UpdateREQUESTPAY(BussinessToDataAccess(requestpayEntity));
                return result;
            }
        }
        #region 基本函数
        public List<REQUESTPAYEntity> GetAllREQUESTPAYList()
        {
            // Every row is mapped through DataAccessToBussiness, which also looks up the
            // operator's login name for each row.
            var dal = new REQUESTPAYDAL();
            IList<REQUESTPAY> requestpayList = dal.GetAllREQUESTPAYList();
            // A null DAL result gives null rather than an empty list, so callers must check for
            // both.
            if (requestpayList != null)
            {
                return requestpayList.Select(DataAccessToBussiness).ToList();
            }
            else
                return null;
        }
        /// <summary>
        /// 根据ID获取付款申请实体
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <returns></returns>
        public REQUESTPAYEntity GetREQUESTPAYByID(int requestpay_id)
        {
            // Returns null when the DAL finds no row for requestpay_id. Otherwise the row is
            // mapped, including the OPER_NAME lookup.
            var dal = new REQUESTPAYDAL();
            if (dal.GetREQUESTPAYByID(requestpay_id) != null)
            {
                return DataAccessToBussiness(dal.GetREQUESTPAYByID(requestpay_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据OID获取对应付款申请条数
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public int GetREQUESTPAYByOID_Count(int obj_id, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ, string contract_name)
        {
            // Takes the same filter set as GetREQUESTPAYByOID_FY apart from the paging values.
            // That lets a caller pair this total with a page of rows to work out the page count.
            var dal = new REQUESTPAYDAL();
            // The count is returned exactly as the DAL gives it, with no mapping.
            var count = dal.GetREQUESTPAYByOID_Count(obj_id, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ, contract_name);
            return count;
        }
        /// <summary>
        /// 根据OID获取对应付款申请
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity2> GetREQUESTPAYByOID(string obj_id, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ, string contract_name)
        {
            // obj_id is a string in this overload, while the count and paged variants take an int.
            var dal = new REQUESTPAYDAL();
            DataTable pay_dt = dal.GetREQUESTPAYByOID(obj_id, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ, contract_name);
            if (pay_dt != null)
            {
                // Rows are mapped by column into REQUESTPAYEntity2, not through
                // DataAccessToBussiness, so no operator-name lookup happens here.
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity2>(pay_dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据OID获取对应付款申请
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity2> GetREQUESTPAYByOID_FY(int obj_id, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ, string contract_name, int pageindex, int pagesize)
        {
            // pageindex and pagesize go unchanged to the DAL, which does the paging. Use
            // GetREQUESTPAYByOID_Count with the same filters to get the total.
            var dal = new REQUESTPAYDAL();
            DataTable pay_dt = dal.GetREQUESTPAYByOID_FY(obj_id, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ, contract_name, pageindex, pagesize);
            if (pay_dt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity2>(pay_dt);
            }
            else
            {
                return null;
            }
        }
        /// <param name="obj_id"></param>
        /// <param name="requestpay_display_id"></param>
        /// <param name="contract_id"></param>
        /// <param name="real_sum_start"></param>
        /// <param name="real_sum_end"></param>
        /// <param name="no_contract"></param>
        /// <param name="request_type"></param>
        /// <param name="sub_item"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_date_b"></param>
        /// <param name="k2_date_e"></param>
        /// <param name="unit"></param>
        /// <param name="qk_flag"></param>
        /// <param name="isTZ"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity2> GetREQUESTPAYByOID_WHT(int obj_id, string requestpay_display_id, string contract_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ)
        {
            // Unlike the OID lists above, this takes contract_id where they take
            // contract_display_id, and has no contract_name filter.
            var dal = new REQUESTPAYDAL();
            DataTable pay_dt = dal.GetREQUESTPAYByOID_WHT(obj_id, requestpay_display_id, contract_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ);
            if (pay_dt != null)
            {
                // Null from the DAL stays null, and rows are mapped to REQUESTPAYEntity2 by
                // column.
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity2>(pay_dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据OID获取对应付款申请
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity2> GetREQUESTPAYByOID_QK(int obj_id, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ)
        {
            // Same filter set as GetREQUESTPAYByOID_WHT apart from using contract_display_id, and
            // likewise without contract_name.
            var dal = new REQUESTPAYDAL();
            DataTable pay_dt = dal.GetREQUESTPAYByOID_QK(obj_id, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ);
            if (pay_dt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity2>(pay_dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取相应甲方/乙方的付款申请
        /// </summary>
        /// <param name="partnera_unit"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity2> GetREQUESTPAYByPARTNERA_UNIT(string partnera_unit, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag)
        {
            // Filters on partnera_unit in place of an object id and has no isTZ or contract_name
            // parameters.
            var dal = new REQUESTPAYDAL();
            DataTable payList = dal.GetREQUESTPAYByPARTNERA_UNIT(partnera_unit, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag);
            if (payList != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity2>(payList);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取相应甲方/乙方的付款申请-分页
        /// </summary>
        /// <param name="partnera_unit"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity2> GetREQUESTPAYByPARTNERA_UNIT_FY(string partnera_unit, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, int pageIndex, int pageSize)
        {
            // The paged form of GetREQUESTPAYByPARTNERA_UNIT. Index and size go to the DAL, and
            // GetREQUESTPAYByPARTNERA_UNIT_COUNT with the same filters gives the total.
            var dal = new REQUESTPAYDAL();
            DataTable payList = dal.GetREQUESTPAYByPARTNERA_UNIT_FY(partnera_unit, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, pageIndex, pageSize);
            if (payList != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity2>(payList);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取相应甲方/乙方的付款申请总条数-分页
        /// </summary>
        /// <param name="partnera_unit"></param>
        /// <returns></returns>
        public int GetREQUESTPAYByPARTNERA_UNIT_COUNT(string partnera_unit, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag)
        {
            // Returns the DAL's count directly, for the same filters that the partner-unit list
            // methods use.
            var dal = new REQUESTPAYDAL();
            var count = dal.GetREQUESTPAYByPARTNERA_UNIT_COUNT(partnera_unit, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag);
            return count;
        }

        /// <summary>
        /// 获取相应甲方/乙方的付款申请-分页
        /// </summary>
        /// <param name="partnera_unit"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity2> GetREQUESTPAYByPARTNERA_UNIT_COUNT_TZ(string partnera_unit, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag)
        {
            // Despite the COUNT in its name, this returns a list of rows mapped to
            // REQUESTPAYEntity2, not a number.
            var dal = new REQUESTPAYDAL();
            DataTable pay_dt = dal.GetREQUESTPAYByPARTNERA_UNIT_COUNT_TZ(partnera_unit, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag);
            if (pay_dt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity2>(pay_dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取相应OID的已K2通过未存入NC的付款申请
        /// </summary>
        /// <param name="obj_ids"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity2> GetREQUESTPAYByOID_JGJ(string obj_ids, string unitb, string k2_date_b, string k2_date_e)
        {
            // obj_ids is a single string passed unchanged to the DAL. Together with unitb and the
            // two date strings, it makes up the whole filter.
            var dal = new REQUESTPAYDAL();
            DataTable payList = dal.GetREQUESTPAYByOID_JGJ(obj_ids, unitb, k2_date_b, k2_date_e);
            if (payList != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity2>(payList);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取相应合同的累计产值
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public REQUESTPAYEntity4 GetNewestTotalProductionValue(int obj_id, int requestpay_id, int contract_id)
        {
            var dal = new REQUESTPAYDAL();
            DataTable result = dal.GetNewestTotalProductionValue(obj_id, requestpay_id, contract_id);
            // A null table and an empty table both give null, so callers get either one entity or
            // null.
            if (result != null && result.Rows.Count > 0)
            {
                var data = CommonFunction.DataTableToEntity<REQUESTPAYEntity4>(result);
                // Only the first mapped row is returned, and any further rows are dropped.
                return data[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取相应付款申请
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity2> GetREQUESTPAYByID2(int requestpay_id)
        {
            var dal = new REQUESTPAYDAL();
            // Returns a list even though it takes a single id. There can be zero or more rows, and
            // null means the DAL returned null.
            DataTable resultDt = dal.GetREQUESTPAYByID2(requestpay_id);
            if (resultDt != null)
            {
                var entityList = CommonFunction.DataTableToEntity<REQUESTPAYEntity2>(resultDt);
                return entityList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///  获取对应OBJ_ID的签控列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<QKEntity> GetQKByOID(int obj_id)
        {
            // Reads through the DAL's lower-camel getQKByOID and maps the rows to QKEntity by
            // column.
            var dal = new REQUESTPAYDAL();
            DataTable dt = dal.getQKByOID(obj_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<QKEntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取付款申请单据，通过CID，即乙方供应商的关键字和乙方关键字查找数据
        /// </summary>
        /// <returns></returns>
        public List<REQUESTPAYEntity3> GetREQUESTINFOByCID(int obj_id, string type, string company_id, int iszt, string begin_date, string end_date)
        {
            // The only CID lookup that takes iszt. The other variants drop it, and some also drop
            // obj_id.
            var resultDt = new REQUESTPAYDAL().GetREQUESTINFOBYCID(obj_id, type, company_id, iszt, begin_date, end_date);
            if (resultDt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity3>(resultDt);
            }
            else
            {
                return null;
            }
        }

        public List<REQUESTPAYEntity3> GetREQUESTINFOByCID_zzjjh(int obj_id, string type, string company_id, string begin_date, string end_date)
        {
            // Like GetREQUESTINFOByCID with obj_id, but without the iszt filter.
            var resultDt = new REQUESTPAYDAL().GetREQUESTINFOBYCID_zzjjh(obj_id, type, company_id, begin_date, end_date);
            if (resultDt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity3>(resultDt);
            }
            else
            {
                return null;
            }
        }

        public List<REQUESTPAYEntity3> GetREQUESTINFOByCID_SKZHXG(string type, string company_id, string begin_date, string end_date)
        {
            // Has no obj_id, so results are filtered only by type, company and the date range.
            var resultDt = new REQUESTPAYDAL().GetREQUESTINFOBYCID_SKZHXG(type, company_id, begin_date, end_date);
            if (resultDt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity3>(resultDt);
            }
            else
            {
                return null;
            }
        }

        public List<REQUESTPAYEntity3> GetREQUESTINFOByCID(string type, string company_id, string begin_date, string end_date)
        {
            // Overload without obj_id or iszt, forwarding to the DAL's four-parameter
            // GetREQUESTINFOBYCID.
            var resultDt = new REQUESTPAYDAL().GetREQUESTINFOBYCID(type, company_id, begin_date, end_date);
            if (resultDt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity3>(resultDt);
            }
            else
            {
                return null;
            }
        }

        public List<REQUESTPAYEntity3> GetREQUESTINFOBYWPID(int weekplan_id)
        {
            // Looks up by week-plan id alone and maps to REQUESTPAYEntity3. GetREQUESTPAYLstBYWPID
            // maps the same kind of lookup to REQUESTPAYEntity.
            var resultDt = new REQUESTPAYDAL().GetREQUESTINFOBYWPID(weekplan_id);
            if (resultDt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity3>(resultDt);
            }
            else
            {
                return null;
            }
        }

        public List<REQUESTPAYEntity3> GetREQUESTINFOByCID_ZT(string type, string company_id, string begin_date, string end_date)
        {
            // Same parameters as the four-argument GetREQUESTINFOByCID, but routed to the DAL's
            // _ZT query.
            var resultDt = new REQUESTPAYDAL().GetREQUESTINFOBYCID_ZT(type, company_id, begin_date, end_date);
            if (resultDt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity3>(resultDt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 新版账号体系中接口请求的单据列表的方法
        /// </summary>
        /// <param name="type"></param>
        /// <param name="company_id"></param>
        /// <param name="begin_date"></param>
        /// <param name="end_date"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity3> GetREQUESTINFO_NewBYCID(string type, string company_id, string begin_date, string end_date)
        {
            // Same parameters as the four-argument GetREQUESTINFOByCID, but routed to the DAL's
            // _NewBYCID query.
            var resultDt = new REQUESTPAYDAL().GetREQUESTINFO_NewBYCID(type, company_id, begin_date, end_date);
            if (resultDt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity3>(resultDt);
            }
            else
            {
                return null;
            }
        }


        public DataTable GetREQUESTPAY_K2ByID(int id)
        {
            var dal = new REQUESTPAYDAL();
            // Returns the raw DataTable with no mapping and no null handling. Callers read the
            // columns directly.
            return dal.GetREQUESTPAY_K2ByID(id);

        }
        public DataTable GetREQUESTPAY_ECByID(int id)
        {
            var dal = new REQUESTPAYDAL();
            // Like GetREQUESTPAY_K2ByID, the DAL table comes back unchanged.
            return dal.GetREQUESTPAY_ECByID(id);

        }
        /// <summary>
        /// 到货登记的地方 点击 付款申请弹框里面，查询申请单的基础信息
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <returns></returns>
        public REQUESTPAYEntity3 GetREQUESTINFOByID(string requestpay_id)
        {
            // The id is a string here, while most lookups by request id take an int.
            var resultDt = new REQUESTPAYDAL().GetREQUESTINFOBYID(requestpay_id);
            if (resultDt != null)
            {
                // FirstOrDefault gives null when the table has no rows, so both an empty result
                // and a null table produce null.
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity3>(resultDt).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 周计划回写关联付款申请
        /// </summary>
        /// <param name="weekplan_id"></param>
        /// <returns></returns>
        public List<REQUESTPAYEntity> GetREQUESTPAYLstBYWPID(int weekplan_id)
        {
            // Mapped by column straight into REQUESTPAYEntity rather than through
            // DataAccessToBussiness, so no per-row user lookup fills OPER_NAME.
            var resultDt = new REQUESTPAYDAL().GetREQUESTPAYLstBYWPID(weekplan_id);
            if (resultDt != null)
            {
                // Null from the DAL gives null; otherwise every row comes back, in the order the
                // table holds them.
                return CommonFunction.DataTableToEntity<REQUESTPAYEntity>(resultDt); ;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据主键获取请求NCC的体系结构
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <returns></returns>
        public REQUESTPAYParentJson GetNCCREQUESTINFOBYID(int requestpay_id)
        {
            // Only the first row is mapped into REQUESTPAYParentJson. An empty table or a null
            // table gives null.
            var resultDt = new REQUESTPAYDAL().GetNCCREQUESTINFOBYID(requestpay_id);
            if (resultDt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAYParentJson>(resultDt).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据NC的状态回写到付款申请
        /// </summary>
        /// <param name="requestpayId"></param>
        /// <param name="nccStatus"></param>
        /// <param name="nccCount"></param>
        /// <returns></returns>
        public int UpdateREQUESTPAYNccStatus(int requestpayId, string nccStatus, int nccCount)
        {
            // Despite the variable name, this is the DAL's int result, returned as is.
            var resultDt = new REQUESTPAYDAL().UpdateREQUESTPAYNccStatus(requestpayId, nccStatus, nccCount);

            return resultDt;
        }


        /// <summary>
        /// 更新REQUESTPAY_SZCODE
        /// </summary>
        /// <param name="display_id"></param>
        /// <param name="sz_code"></param>
        /// <param name="pk_parent"></param>
        public int UpdateSZCodeByRID(string display_id, string sz_code, string pk_parent)
        {
            var dal = new REQUESTPAYDAL();
            // Forwards the display id, code and parent key to the DAL and returns its int result.
            return dal.UpdateSZCodeByRID(display_id, sz_code, pk_parent);
        }

        /// <summary>
        /// 根据EC编号更新付款申请
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateByEC(REQUESTPAYEntity entity)
        {
            var dal = new REQUESTPAYDAL();
            // The whole entity is mapped first, so every field in BussinessToDataAccess goes to
            // the DAL except OPER_NAME.
            return dal.UpdateByEC(BussinessToDataAccess(entity));
        }
        /// <summary>
        /// K2批准REQUESTPAY
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalREQUESTPAYByID(int id, string k2_flag, string k2_time)
        {
            var dal = new REQUESTPAYDAL();
            // Three-argument form that sends no flow id. The overload below adds flowId and
            // otherwise forwards the same values.
            return dal.ApprovalREQUESTPAYByID(id, k2_flag, k2_time);
        }
        /// <summary>
        /// K2批准REQUESTPAY
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalREQUESTPAYByID(int id, string k2_flag, string k2_time, string flowId)
        {
            var dal = new REQUESTPAYDAL();
            // Same as the overload above, plus flowId sent on to the DAL.
            return dal.ApprovalREQUESTPAYByID(id, k2_flag, k2_time, flowId);
        }
        public int CreateREQUESTPAY(REQUESTPAYEntity requestpayEntity)
        {
            var dal = new REQUESTPAYDAL();
            // The new id is written into the caller's entity before it is mapped, so the caller
            // can read it from requestpayEntity.REQUESTPAY_ID once this returns.
            requestpayEntity.REQUESTPAY_ID = new REQUESTPAYDAL().GetSequence();
            // Returns the DAL's create result, not the new id.
            return dal.CreateREQUESTPAY(BussinessToDataAccess(requestpayEntity));
        }

        /// <summary>
        /// 新建付款申请
        /// </summary>
        /// <param name="requestpayEntity"></param>
        /// <returns></returns>
        public int CreateREQUESTPAY(REQUESTPAYEntity requestpayEntity, ref int requestpay_id)
        {
            var dal = new REQUESTPAYDAL();
            // The chained assignment gives the entity and the ref parameter the same value. For
            // example, a sequence value of 2001 sets both REQUESTPAY_ID and requestpay_id to 2001.
            requestpayEntity.REQUESTPAY_ID = requestpay_id = new REQUESTPAYDAL().GetSequence();
            return dal.CreateREQUESTPAY(BussinessToDataAccess(requestpayEntity));
        }
        public int RemoveREQUESTPAY(List<string> requestpay_idList)
        {
            // The whole id list goes to the DAL in one call, and its int result is returned.
            return new REQUESTPAYDAL().RemoveREQUESTPAY(requestpay_idList);
        }
        #endregion

        /// <summary>
        /// Copies each column from the data-access row into the business entity. OPER_NAME is the
        /// only value not copied from the row: it is fetched by OPER_ID through USERDAL each time
        /// this runs. A field added to either entity must be added here and in
        /// BussinessToDataAccess.
        /// </summary>
        private REQUESTPAYEntity DataAccessToBussiness(REQUESTPAY requestpay)
        {
            REQUESTPAYEntity entity = new REQUESTPAYEntity
            {
                REQUESTPAY_ID = requestpay.REQUESTPAY_ID,
                REQUESTPAY_DISPLAY_ID = requestpay.REQUESTPAY_DISPLAY_ID,
                OBJ_ID = requestpay.OBJ_ID,
                COMPANY_ID = requestpay.COMPANY_ID,
                CONTRACT_ID = requestpay.CONTRACT_ID,
                NO_CONTRACT_FLAG = requestpay.NO_CONTRACT_FLAG,
                REQUESTPAY_TYPE = requestpay.REQUESTPAY_TYPE,
                SUBITEM = requestpay.SUBITEM,
                PRODUCTION_VALUE = requestpay.PRODUCTION_VALUE,
                WITHHOLD_FLAG = requestpay.WITHHOLD_FLAG,
                REQUESTPAY_SUM = requestpay.REQUESTPAY_SUM,
                WITHHOLD_SUM = requestpay.WITHHOLD_SUM,
                REAL_SUM = requestpay.REAL_SUM,
                REMARK = requestpay.REMARK,
                K2_FLAG = requestpay.K2_FLAG,
                K2_TIME = requestpay.K2_TIME,
                OPER_ID = requestpay.OPER_ID,
                OPER_TIME = requestpay.OPER_TIME,
                APPLY_SUM = requestpay.APPLY_SUM,
                PARTNERB_UNIT = requestpay.PARTNERB_UNIT,
                BANK_ACCOUNTB = requestpay.BANK_ACCOUNTB,
                PARTNERB_CARD_NO = requestpay.PARTNERB_CARD_NO,
                WEEKPLAN_FLAG = requestpay.WEEKPLAN_FLAG,
                TOTAL_PRODUCTION_VALUE = requestpay.TOTAL_PRODUCTION_VALUE,
                TOTAL_REAL_SUM = requestpay.TOTAL_REAL_SUM,
                TOTAL_WITHHOLD_SUM = requestpay.TOTAL_WITHHOLD_SUM,
                TOTAL_PAY_SUM = requestpay.TOTAL_PAY_SUM,
                OPER_NAME = new USERDAL().GetUSERByID(requestpay.OPER_ID).LOGIN_NAME,
                PERSON_FLAG = requestpay.PERSON_FLAG,
                HS_TYPE = requestpay.HS_TYPE,
                SZ_TYPE = requestpay.SZ_TYPE,
                HS_NAME = requestpay.HS_NAME,
                SZ_NAME = requestpay.SZ_NAME,
                PAYMENT_TYPE = requestpay.PAYMENT_TYPE,
                RATE = requestpay.RATE,
                APPROVED_PAYABLE_SUM = requestpay.APPROVED_PAYABLE_SUM,
                PARTNERA_UNIT = requestpay.PARTNERA_UNIT,
                BANK_ACCOUNTB_CONTRACT = requestpay.BANK_ACCOUNTB_CONTRACT,
                PARTNERB_CARD_NO_CONTRACT = requestpay.PARTNERB_CARD_NO_CONTRACT,
                SUPPLY_SAP_ID = requestpay.SUPPLY_SAP_ID,
                ISPURCHASE = requestpay.ISPURCHASE,
                PURCHASE_ID = requestpay.PURCHASE_ID,
                ISPREPAID = requestpay.ISPREPAID,
                TOTAL_DD_APPLY_SUM = requestpay.TOTAL_DD_APPLY_SUM,
                TOTAL_DD_REAL_SUM = requestpay.TOTAL_DD_REAL_SUM,
                ACCOUNT_CYCLE = requestpay.ACCOUNT_CYCLE,
                TAXRATE = requestpay.TAXRATE,
                TAXAMOUNT = requestpay.TAXAMOUNT,
                FKZY = requestpay.FKZY,
                PAY_SOURCE = requestpay.PAY_SOURCE,
                NCC_COUNT = requestpay.NCC_COUNT,
                NCC_STATUS = requestpay.NCC_STATUS,
                ASSET_TYPE = requestpay.ASSET_TYPE,
            };
            // Returns a new entity each time, so changing it does not affect the REQUESTPAY passed
            // in.
            return entity;
        }
        /// <summary>
        /// Reverse of DataAccessToBussiness. It copies every column except OPER_NAME, which exists
        /// only on the business side and is never written back.
        /// </summary>
        private REQUESTPAY BussinessToDataAccess(REQUESTPAYEntity entity)
        {
            var requestpay = new REQUESTPAY()
            {
                REQUESTPAY_ID = entity.REQUESTPAY_ID,
                REQUESTPAY_DISPLAY_ID = entity.REQUESTPAY_DISPLAY_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
                NO_CONTRACT_FLAG = entity.NO_CONTRACT_FLAG,
                REQUESTPAY_TYPE = entity.REQUESTPAY_TYPE,
                SUBITEM = entity.SUBITEM,
                PRODUCTION_VALUE = entity.PRODUCTION_VALUE,
                WITHHOLD_FLAG = entity.WITHHOLD_FLAG,
                REQUESTPAY_SUM = entity.REQUESTPAY_SUM,
                WITHHOLD_SUM = entity.WITHHOLD_SUM,
                REAL_SUM = entity.REAL_SUM,
                REMARK = entity.REMARK,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                APPLY_SUM = entity.APPLY_SUM,
                PARTNERB_UNIT = entity.PARTNERB_UNIT,
                BANK_ACCOUNTB = entity.BANK_ACCOUNTB,
                PARTNERB_CARD_NO = entity.PARTNERB_CARD_NO,
                WEEKPLAN_FLAG = entity.WEEKPLAN_FLAG,
                TOTAL_PRODUCTION_VALUE = entity.TOTAL_PRODUCTION_VALUE,
                TOTAL_REAL_SUM = entity.TOTAL_REAL_SUM,
                TOTAL_WITHHOLD_SUM = entity.TOTAL_WITHHOLD_SUM,
                TOTAL_PAY_SUM = entity.TOTAL_PAY_SUM,
                PERSON_FLAG = entity.PERSON_FLAG,
                HS_TYPE = entity.HS_TYPE,
                SZ_TYPE = entity.SZ_TYPE,
                HS_NAME = entity.HS_NAME,
                SZ_NAME = entity.SZ_NAME,
                PAYMENT_TYPE = entity.PAYMENT_TYPE,
                RATE = entity.RATE,
                APPROVED_PAYABLE_SUM = entity.APPROVED_PAYABLE_SUM,
                PARTNERA_UNIT = entity.PARTNERA_UNIT,
                BANK_ACCOUNTB_CONTRACT = entity.BANK_ACCOUNTB_CONTRACT,
                PARTNERB_CARD_NO_CONTRACT = entity.PARTNERB_CARD_NO_CONTRACT,
                SUPPLY_SAP_ID = entity.SUPPLY_SAP_ID,
                ISPURCHASE = entity.ISPURCHASE,
                PURCHASE_ID = entity.PURCHASE_ID,
                ISPREPAID = entity.ISPREPAID,
                TOTAL_DD_REAL_SUM = entity.TOTAL_DD_REAL_SUM,
                TOTAL_DD_APPLY_SUM = entity.TOTAL_DD_APPLY_SUM,
                ACCOUNT_CYCLE = entity.ACCOUNT_CYCLE,
                TAXRATE = entity.TAXRATE,
                TAXAMOUNT = entity.TAXAMOUNT,
                FKZY = entity.FKZY,
                PAY_SOURCE = entity.PAY_SOURCE,
                NCC_STATUS = entity.NCC_STATUS,
                NCC_COUNT = entity.NCC_COUNT,
                ASSET_TYPE = entity.ASSET_TYPE,
            };
            // Every DAL write in this class passes its entity through this method first, so a
            // field left out here is never saved.
            return requestpay;
        }
    }
}
