/*
 * Business-layer access to contract records that turns data-access results into the shapes callers
 * use. Each method creates its own INFODAL, calls the DAL method of the same or a similar name,
 * and converts the result. DataTables become typed entity lists through DataTableToEntity, single
 * data-access INFO objects become INFOEntity through DataAccessToBussiness, and row counts become
 * booleans. A null from the DAL comes back as null or false, never as an empty list. Writes go
 * through UpdateINFO, UpdateINFO2 and the CreateINFO variants; these draw a new CONTRACT_ID from
 * GetSequence when one is needed and then save the contract row, and UpdateINFO2 first updates the
 * party B and C supplier records, the pay plans and the change flows. The class has no fields, so
 * nothing is shared between calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;

using CostSys.Business.Entities.CONTRACT;

using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.BLL.BAS;

using BASENTITY = CostSys.Business.Entities.BAS;
using DataAccessEntity = CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// Has no fields or constructor, so an instance can be created per call site. Every method gets
    /// its own INFODAL and writes nothing to the instance, so no call depends on an earlier one.
    /// </summary>
    public class INFOBLL
    {
        /// <summary>
        /// 获取INFO实体列表
        /// </summary>
        /// <returns></returns>
        public List<INFOEntity> GetAllINFOList()
        {
            // This DAL method returns data-access INFO objects rather than a DataTable, so each
            // row goes through DataAccessToBussiness, which also runs one user lookup per row to
            // fill OPER_NAME.
            INFODAL dal = new INFODAL ();
            var list = dal.GetAllINFOList();
            // A null from the DAL is passed on as null, not as an empty list, so callers must
            // check for null before enumerating.
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns every matching INFO as a list, unlike GetINFOByDisplayId further down, which
        /// returns a single entity for a display id.
        /// </summary>
        public List<INFOEntity> GetInfoByDisplayid(string contract_display_id)
        {
            INFODAL dal = new INFODAL();
            // The display id goes to the DAL unchanged; this layer does no trimming or
            // empty-string check.
            var list = dal.GetInfoByDisplayid(contract_display_id);
            if (list != null)
            {
                // Uses the same member-by-member mapping as GetAllINFOList, including the per-row
                // operator lookup, rather than DataTableToEntity.
                return list.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 启用停止次合同
        /// </summary>
        /// <param name="contract_name"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<INFOEntity3> GetAllINFOListByID(string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string contract_date_start, string contract_date_end, int obj_id)
        {
            INFODAL dal = new INFODAL();
            // Unlike most search methods here, obj_id is an int and there is no company or user
            // filter; the seven string filters go through as given.
            var list = dal.GetAllINFOListByID(contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, contract_date_start, contract_date_end, obj_id);
            if (list != null)
            {
                // The returned DataTable is mapped onto INFOEntity3 by DataTableToEntity from the
                // utility namespace; this layer adds no columns and does no mapping of its own.
                return list.DataTableToEntity<INFOEntity3>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="company_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByID2(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            INFODAL dal = new INFODAL();
            // All nineteen filters are strings passed by position, so the order must match the DAL
            // signature exactly; swapping two still compiles and silently filters on the wrong
            // column.
            var list = dal.GetAllINFOListByID2(obj_id, company_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
            if (list != null)
            {
                // Rows become INFOEntity2. Most of the searches below share this result type, so
                // one grid model can serve them.
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 采购合同查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="company_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="contract_flag"></param>
        /// <param name="k2_flag"></param>
        /// <param name="qk_flag"></param>
        /// <param name="partnerB"></param>
        /// <param name="operName"></param>
        /// <param name="js_flag"></param>
        /// <param name="ispurchase"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByID_ALL(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag, string ispurchase)
        {
            INFODAL dal = new INFODAL();
            // Takes the same nineteen filters as GetAllINFOListByID2 plus ispurchase at the end,
            // which the DAL receives as a string like the rest.
            var list = dal.GetAllINFOListByID_ALL(obj_id, company_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag, ispurchase);
            if (list != null)
            {
                // The result shape is the same INFOEntity2 as the other searches; only the DAL
                // query differs.
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="company_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByIDByCG(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            INFODAL dal = new INFODAL();
            // Has the same argument list and order as GetAllINFOListByID2; only the DAL method
            // called is different.
            var list = dal.GetAllINFOListByIDByCG(obj_id, company_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 模糊查询 【付款查询页面】
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="company_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByIDByCG_FP(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            INFODAL dal = new INFODAL();
            // Same nineteen string filters again, forwarded to the _FP DAL query. The wrapper
            // logic is identical, so any change to null handling here should be made in the
            // sibling methods as well.
            var list = dal.GetAllINFOListByIDByCG_FP(obj_id, company_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="company_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByID2_FY(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag, int pageIndex, int pageSize)
        {
            INFODAL dal = new INFODAL();
            // The paged form of the nineteen-filter search. pageIndex and pageSize go to the DAL
            // untouched, so their base and bounds are whatever the DAL query uses.
            var list = dal.GetAllINFOListByID2_FY(obj_id, company_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag, pageIndex, pageSize);
            if (list != null)
            {
                // Holds one page of rows only. The total for the same filters comes from
                // GetAllINFOListByID2_Count.
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// app专用
        /// </summary>
        /// <param name="company_id"></param>
        /// <param name="partnerB"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public List<INFOEntityToZC> GetAllINFOListByIDToZC(string company_id, string partnerB, int pageIndex, int pageSize)
        {
            INFODAL dal = new INFODAL();
            // Needs only a company, a party B value and the paging pair; every other filter of the
            // desktop searches is absent.
            var list = dal.GetAllINFOListByIDToZC(company_id, partnerB, pageIndex, pageSize);
            if (list != null)
            {
                // Maps onto INFOEntityToZC, the same type that GetInfo_ZCByID returns for a single
                // contract.
                return list.DataTableToEntity<INFOEntityToZC>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查询某个合同下的所有子合同
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="company_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public int GetAllINFOListByID2_Count(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            INFODAL dal = new INFODAL();
            // Passes the same nineteen filters, in the same order as GetAllINFOListByID2_FY but
            // without paging, and returns the DAL's int unchanged. Giving both calls the same
            // values pairs a page with its total.
            return dal.GetAllINFOListByID2_Count(obj_id, company_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
        }

        /// <summary>
        /// 模糊查询【无合同全款签订】
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="contract_flag"></param>
        /// <param name="k2_flag"></param>
        /// <param name="qk_flag"></param>
        /// <param name="partnerB"></param>
        /// <param name="operName"></param>
        /// <param name="js_flag"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByID2_WHTQK(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            INFODAL dal = new INFODAL();
            // obj_id is an int here, and company_id is absent, unlike GetAllINFOListByID2. The
            // other seventeen string filters follow in the usual order.
            var list = dal.GetAllINFOListByID2_WHTQK(obj_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
            if (list != null)
            {
                // A null table gives null. Otherwise the rows become INFOEntity2, just as in the
                // other WHTQK lookup, GetAllINFOListByID4_WHTQK.
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据主合同编码，查询补充合同
        /// </summary>
        /// <param name="mcid"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetContractByMainContractID(string mcid)
        {
            INFODAL dal = new INFODAL();
            // mcid is passed as a string and goes to the DAL as it is; the entities that come back
            // are the rows the DAL links to that value.
            var list = dal.GetContractByMainContractID(mcid);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 甲方乙方查询
        /// </summary>
        /// <param name="partnera_unit"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="contract_flag"></param>
        /// <param name="k2_flag"></param>
        /// <param name="qk_flag"></param>
        /// <param name="partnerB"></param>
        /// <param name="operName"></param>
        /// <param name="js_flag"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByPARTNERA_UNIT(string partnera_unit, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            INFODAL dal = new INFODAL();
            // partnera_unit takes the first slot in place of obj_id and company_id; the seventeen
            // filters after it keep the order used by the other searches.
            var list = dal.GetAllINFOListByPARTNERA_UNIT(partnera_unit, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
            if (list != null)
            {
                // Same INFOEntity2 shape as the obj_id-based searches, so results of both kinds
                // can feed the same views.
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 甲方统计条数
        /// </summary>
        /// <param name="partnera_unit"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="contract_flag"></param>
        /// <param name="k2_flag"></param>
        /// <param name="qk_flag"></param>
        /// <param name="partnerB"></param>
        /// <param name="operName"></param>
        /// <param name="js_flag"></param>
        /// <returns></returns>
        public int GetAllINFOListByPARTNERA_UNIT_COUNT(string partnera_unit, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            INFODAL dal = new INFODAL();
            // Count companion of GetAllINFOListByPARTNERA_UNIT_FY. It forwards the same eighteen
            // filters without paging and returns the DAL's count as is.
            return dal.GetAllINFOListByPARTNERA_UNIT_COUNT(partnera_unit, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
        }

        /// <summary>
        /// 分页查询(甲方页面查询)
        /// </summary>
        /// <param name="partnera_unit"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="contract_flag"></param>
        /// <param name="k2_flag"></param>
        /// <param name="qk_flag"></param>
        /// <param name="partnerB"></param>
        /// <param name="operName"></param>
        /// <param name="js_flag"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByPARTNERA_UNIT_FY(string partnera_unit, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag, int pageIndex, int pageSize)
        {
            INFODAL dal = new INFODAL();
            // Paged search by party A unit. The first eighteen arguments match
            // GetAllINFOListByPARTNERA_UNIT_COUNT, and pageIndex and pageSize are appended for the
            // DAL.
            var list = dal.GetAllINFOListByPARTNERA_UNIT_FY(partnera_unit, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag, pageIndex, pageSize);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 模糊查询 付款查询页面（补充合同下载模板）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="contract_flag"></param>
        /// <param name="k2_flag"></param>
        /// <param name="qk_flag"></param>
        /// <param name="partnerB"></param>
        /// <param name="operName"></param>
        /// <param name="js_flag"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByID2_isP(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            INFODAL dal = new INFODAL();
            // Same eighteen-argument shape as GetAllINFOListByID2_WHTQK, with an int obj_id first,
            // but it calls the DAL's _isP query.
            var list = dal.GetAllINFOListByID2_isP(obj_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 新建INFO查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="contract_flag"></param>
        /// <param name="k2_flag"></param>
        /// <param name="partnerB"></param>
        /// <param name="operName"></param>
        /// <param name="k2_time_b"></param>
        /// <param name="k2_time_e"></param>
        /// <returns></returns>
        public List<INFOEntity8> GetAllINFOListByID3(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {
            INFODAL dal = new INFODAL();
            // Drops qk_flag and js_flag and adds k2_time_b and k2_time_e, eighteen arguments in
            // all. The two time bounds are passed as strings, so parsing them is left to the DAL.
            var list = dal.GetAllINFOListByID3(obj_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, partnerB, operName, k2_time_b, k2_time_e);
            if (list != null)
            {
                // Maps onto INFOEntity8, which this method shares with GetAllINFOListByID3_TZ and
                // GetAllINFOListByPARTNERA_UNIT1.
                return list.DataTableToEntity<INFOEntity8>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 新建INFO查询(台帐专用)
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="contract_flag"></param>
        /// <param name="k2_flag"></param>
        /// <param name="partnerB"></param>
        /// <param name="operName"></param>
        /// <param name="k2_time_b"></param>
        /// <param name="k2_time_e"></param>
        /// <returns></returns>
        public List<INFOEntity8> GetAllINFOListByID3_TZ(string obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {
            INFODAL dal = new INFODAL();
            // Same arguments as GetAllINFOListByID3 except that obj_id is a string here, so
            // callers may pass it without converting.
            var list = dal.GetAllINFOListByID3_TZ(obj_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, partnerB, operName, k2_time_b, k2_time_e);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity8>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 新建INFO 甲方查询
        /// </summary>
        /// <param name="partnera_unit"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <param name="contract_nature"></param>
        /// <param name="ismain"></param>
        /// <param name="main_contract_id"></param>
        /// <param name="contract_date_start"></param>
        /// <param name="contract_date_end"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <param name="contract_flag"></param>
        /// <param name="k2_flag"></param>
        /// <param name="partnerB"></param>
        /// <param name="operName"></param>
        /// <param name="k2_time_b"></param>
        /// <param name="k2_time_e"></param>
        /// <returns></returns>
        public List<INFOEntity8> GetAllINFOListByPARTNERA_UNIT1(string partnera_unit, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {
            INFODAL dal = new INFODAL();

            // Party A variant of GetAllINFOListByID3. partnera_unit replaces obj_id, and the
            // remaining seventeen arguments keep the same order.
            var list = dal.GetAllINFOListByPARTNERA_UNIT1(partnera_unit, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, partnerB, operName, k2_time_b, k2_time_e);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity8>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据obj_id和主合同编码查询补充合同
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="change_id"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByID4(int obj_id, int change_id)
        {
            INFODAL dal = new INFODAL();
            // Both ids are ints and go to the DAL together; the DAL query alone decides which rows
            // match the pair.
            var list = dal.GetAllINFOListByID4(obj_id, change_id);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据obj_id和主合同编码查询补充合同
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="change_id"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByID4_WHTQK(int obj_id, int change_id)
        {
            INFODAL dal = new INFODAL();
            // Same int pair as GetAllINFOListByID4, but it reads through the DAL's WHTQK query.
            var list = dal.GetAllINFOListByID4_WHTQK(obj_id, change_id);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据projectid查询无合同全款的金额
        /// </summary>
        /// <param name="obj_name"></param>
        /// <param name="change_id"></param>
        /// <returns></returns>
        public List<INFOEntity2> GetAllINFOListByPCID(string obj_name, int change_id)
        {
            INFODAL dal = new INFODAL();
            // The first argument is obj_name, a string, not an id; change_id is still an int.
            var list = dal.GetAllINFOListByPCID(obj_name, change_id);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity2>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <returns></returns>
        public List<INFOEntity5> GetAllINFOListByOAID(int obj_id, int account_id,string no_contract_flag, bool IsYT)
        {
            INFODAL dal = new INFODAL();
            // The flag is a string and IsYT a bool, both passed on as received. The rows become
            // INFOEntity5.
            var list = dal.GetAllINFOListByOAID(obj_id,account_id,no_contract_flag,IsYT);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity5>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///  QAM合同2.0
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="no_contract_flag"></param>
        /// <param name="IsYT"></param>
        /// <returns></returns>
        public List<INFOEntity5> GetAllINFOListByOAID_new(int obj_id, int account_id, string no_contract_flag, bool IsYT)
        {
            INFODAL dal = new INFODAL();
            // Same arguments and result type as GetAllINFOListByOAID, but it calls the DAL's _new
            // query, so callers pick the query by which method they call.
            var list = dal.GetAllINFOListByOAID_new(obj_id, account_id, no_contract_flag, IsYT);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity5>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 无合同全款签订审批流程专用
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="isYT"></param>
        /// <returns></returns>
        public List<INFOEntity6> GetAllINFOListByOAID2(int obj_id, int account_id, bool isYT)
        {
            INFODAL dal = new INFODAL();
            // Three-argument lookup with no flag string. Rows map onto INFOEntity6; the _new
            // sibling below returns the same type.
            var list = dal.GetAllINFOListByOAID2(obj_id, account_id, isYT);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity6>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// QAM 2.0流程
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="isYT"></param>
        /// <returns></returns>
        public List<INFOEntity6> GetAllINFOListByOAID2_new(int obj_id, int account_id, bool isYT)
        {
            INFODAL dal = new INFODAL();
            // Same arguments and INFOEntity6 result as GetAllINFOListByOAID2; only the DAL query
            // differs.
            var list = dal.GetAllINFOListByOAID2_new(obj_id, account_id, isYT);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity6>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 无合同流程
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="isYT"></param>
        /// <returns></returns>
        public List<INFOEntity7> GetAllINFOListByOAID3(int obj_id, int account_id, bool isYT)
        {
            INFODAL dal = new INFODAL();
            // Rows map onto INFOEntity7. The argument list is the same as the other OAID lookups
            // that take a bool.
            var list = dal.GetAllINFOListByOAID3(obj_id, account_id, isYT);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity7>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 无合同2.0流程
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="isYT"></param>
        /// <returns></returns>
        public List<INFOEntity7> GetAllINFOListByOAID3_new(int obj_id, int account_id, bool isYT)
        {
            INFODAL dal = new INFODAL();
            // The _new counterpart of GetAllINFOListByOAID3, with the same three arguments and the
            // same INFOEntity7 result.
            var list = dal.GetAllINFOListByOAID3_new(obj_id, account_id, isYT);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity7>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 变更合同审批流程专用
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="isYT"></param>
        /// <returns></returns>
        public List<INFOEntity_appr> GetAllINFOListByOAID4(int obj_id, int account_id, bool isYT)
        {
            INFODAL dal = new INFODAL();
            // Rows map onto INFOEntity_appr, which this method shares with
            // GetAllINFOListByOAID4_new.
            var list = dal.GetAllINFOListByOAID4(obj_id, account_id, isYT);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity_appr>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 变更合同 QAM2.0专用
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="isYT"></param>
        /// <returns></returns>
        public List<INFOEntity_appr> GetAllINFOListByOAID4_new(int obj_id, int account_id, bool isYT)
        {
            INFODAL dal = new INFODAL();
            // Same arguments as GetAllINFOListByOAID4 but uses the DAL's _new query.
            var list = dal.GetAllINFOListByOAID4_new(obj_id, account_id, isYT);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity_appr>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据CONTRACT_ID查询合同信息
        /// </summary>
        /// <param name="contract_id"></param>
        public List<INFOEntity4> GetINFOByID(int contract_id)
        {
            INFODAL dal = new INFODAL();
            // Returns a list of INFOEntity4 even for a single contract_id; GetINFOByCID is the
            // variant that returns one INFOEntity.
            var list = dal.GetINFOByID(contract_id);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity4>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合同类型 查询 是否有此类型的ALL_INFO table
        /// </summary>
        /// <param name="contract_type"></param>
        /// <returns></returns>
        public bool GetALlInfoListByContractType(string contract_type, string no_contract_flag)
        {
            INFODAL dal = new INFODAL();
            // Existence check: the result is true only when the DAL returns a table that has at
            // least one row. For example, a table with 3 rows gives true, and both an empty table
            // and null give false.
            var list = dal.GetALlInfoListByContractType(contract_type, no_contract_flag);
            if (list != null)
            {
                if (list.Rows.Count > 0)
                { return true; }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据合同子类型 查询 是否有此类型的ALL_INFO table
        /// </summary>
        /// <param name="contract_type"></param>
        /// <returns></returns>
        public bool GetALlInfoListByContractSUBType(string contract_type, string contract_sub_type,string no_contract_flag)
        {
            INFODAL dal = new INFODAL();
            // Same existence rule as GetALlInfoListByContractType, narrowed by contract_sub_type.
            // A missing table and an empty table both give false.
            var list = dal.GetALlInfoListByContractSUBType(contract_type,contract_sub_type, no_contract_flag);
            if (list != null)
            {
                if (list.Rows.Count > 0)
                { return true; }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据合同类型查询 对外申请列表中是否有km选项
        /// </summary>
        /// <param name="contract_type"></param>
        /// <returns></returns>
        public bool GetAllQKListByContractType(string contract_type)
        {
            INFODAL dal = new INFODAL();
            // True only for a non-null table with one or more rows. The caller cannot tell an
            // empty result from a null one, because both give false.
            var list = dal.GetAllQKListByContractType(contract_type);
            if (list != null)
            {
                if (list.Rows.Count > 0)
                { return true; }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据合同子类型查询 对外申请列表中是否有km选项
        /// </summary>
        /// <param name="contract_type"></param>
        /// <returns></returns>
        public bool GetAllQKListByContractSUBType(string contract_type, string contract_sub_type)
        {
            INFODAL dal = new INFODAL();
            // Sub-type form of GetAllQKListByContractType, following the same rule of a non-null
            // table with at least one row.
            var list = dal.GetAllQKListByContractSUBType(contract_type, contract_sub_type);
            if (list != null)
            {
                if (list.Rows.Count > 0)
                { return true; }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据周计划类型查询 是否有数据
        /// </summary>
        /// <param name="weekplan_type"></param>
        /// <returns></returns>
        public bool GetAllWeerkplanListByContractType(string weekplan_type)
        {
            INFODAL dal = new INFODAL();
            // Gives true when the DAL finds at least one row for weekplan_type. Zero rows or a
            // null table both give false.
            var list = dal.GetAllWeerkplanListByContractType(weekplan_type);
            if (list != null)
            {
                if (list.Rows.Count > 0)
                { return true; }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据合同子类型查询 是否有审计结算
        /// </summary>
        /// <param name="htjs_type"></param>
        /// <returns></returns>
        public bool GetAllSettlementListByContractSUBType(string htjs_type)
        {
            INFODAL dal = new INFODAL();
            // The same row-count rule applied to htjs_type. The DAL table is used only for
            // Rows.Count; none of its contents are returned.
            var list = dal.GetAllSettlementListByContractSUBType(htjs_type);
            if (list != null)
            {
                if (list.Rows.Count > 0)
                { return true; }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Calls the DAL method GetInfoByOID, whose name differs from this one, and maps its rows
        /// onto HTEntity.
        /// </summary>
        public List<HTEntity> GetHTByOID(int obj_id)
        {
            INFODAL dal = new INFODAL();
            var list = dal.GetInfoByOID(obj_id);
            if (list != null)
            {
                return list.DataTableToEntity<HTEntity>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 模糊查询【无合同全款业务查询】
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<WHTEntity> GetNoHTByOID(int obj_id)
        {
            INFODAL dal = new INFODAL();
            // Counterpart of GetHTByOID that reads through GetNoInfoByOID and maps the rows onto
            // WHTEntity.
            var list = dal.GetNoInfoByOID(obj_id);
            if (list != null)
            {
                return list.DataTableToEntity<WHTEntity>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据CONTRACT_ID查询INFO实体
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public INFOEntity GetINFOByCID(int contract_id)
        {
            INFODAL dal = new INFODAL();
            // Here the DAL returns one data-access INFO object or null, not a DataTable.
            var info = dal.GetINFOByCID(contract_id);
            if (info != null)
            {
                // Goes through the full member mapping, so one extra user lookup runs to fill
                // OPER_NAME.
                return DataAccessToBussiness(info);
            }
            else
            {
                return null;
            }
        }

        public string GetINFONameByCID(int contract_id)
        {
            INFODAL dal = new INFODAL();
            // Loads the whole INFO record and keeps a single field of it.
            var info = dal.GetINFOByCID(contract_id);
            if (info != null)
            {
                // Returns CONTRACT_DISPLAY_ID, not CONTRACT_NAME. It also skips the mapping, so no
                // user lookup is made.
                return info.CONTRACT_DISPLAY_ID;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合同编号，查询main——info实体
        /// </summary>
        /// <param name="display_id"></param>
        /// <returns></returns>
        public INFOEntity GetINFOByDisplayId(string display_id)
        {
            INFODAL dal = new INFODAL();
            // Looks up a single record by display id. A null from the DAL gives null; otherwise
            // the record is mapped with the per-record operator lookup.
            var info = dal.GetINFOByDISPLAYID(display_id);
            if (info != null)
            {
                return DataAccessToBussiness(info);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据传入的ID,506填写k2流水号
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalINFOByID(int id, string k2_flag, string k2_time)
        {
            INFODAL info = new INFODAL();

            // Passes id, k2_flag and k2_time to the DAL and returns its int unchanged. Any check
            // that the contract exists is left to the DAL.
            return info.ApprovalINFOByID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// 根据传入的ID,506填写k2流水号
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalINFOByID(int id, string k2_flag, string k2_time, string flowId)
        {
            INFODAL dal = new INFODAL();
            // The overload that also forwards flowId to the DAL. Callers choose it by passing the
            // fourth argument.
            return dal.ApprovalINFOByID(id, k2_flag, k2_time, flowId);
        }

        /// <summary>
        /// 根据传入的ID，查询K2
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetINFO_K2ByID(int id)
        {
            INFODAL dal = new INFODAL();
            // Returns the raw DataTable without mapping it to an entity, so callers read the
            // columns by name.
            return dal.GetINFO_K2ByID(id);
        }

        /// <summary>
        /// 根据传入的ID，查询EC
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetINFO_ECByID(int id)
        {
            INFODAL dal = new INFODAL();
            // Like GetINFO_K2ByID, this returns the DAL's DataTable untouched, including null.
            return dal.GetINFO_ECByID(id);
        }

        /// <summary>
        /// 查询甲方信息 
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public INFOEntity3 GetINFO_NccByID(int contract_id)
        {
            INFODAL dal = new INFODAL();
            var dataTable = dal.GetINFO_NccByID(contract_id);
            if (dataTable != null)
            {
                // Maps every row and keeps the first. An empty table gives the default value,
                // which is the same result as a null table.
                return dataTable.DataTableToEntity<INFOEntity3>().FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取 合同 主体信息 app使用
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public INFOEntityToZC GetInfo_ZCByID(int contract_id)
        {
            INFODAL dal = new INFODAL();
            var dataTable = dal.GetInfo_ZCByID(contract_id);
            if (dataTable != null)
            {
                // The same first-row rule applied to INFOEntityToZC, so extra rows beyond the
                // first are dropped.
                return dataTable.DataTableToEntity<INFOEntityToZC>().FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更新 合同信息中状态
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="zc_flag"></param>
        /// <param name="zc_settlement_fee"></param>
        /// <param name="zc_remark"></param>
        /// <param name="zc_processId"></param>
        /// <returns></returns>
        public int UpdateInfo_ZCByID(int contract_id, string zc_flag, string zc_settlement_fee,string zc_remark, string zc_processId)
        {
            INFODAL dal = new INFODAL();
            // Forwards the five values as strings, including zc_settlement_fee, so no numeric
            // parsing happens at this layer.
            return dal.UpdateInfo_ZCByID(contract_id, zc_flag, zc_settlement_fee, zc_remark, zc_processId);
        }

        /// <summary>
        /// 根据 supper——ID查询
        /// </summary>
        /// <param name="supper_sap_id"></param>
        /// <returns></returns>
        public List<INFOEntity_ZC> GetAllINFOListByPARTNERB_UNIT(string supper_sap_id)
        {
            INFODAL dal = new INFODAL();
            // supper_sap_id is forwarded as is. The rows map onto INFOEntity_ZC, a different type
            // from the INFOEntityToZC used above.
            var list = dal.GetAllINFOListByPARTNERB_UNIT(supper_sap_id);
            if (list != null)
            {
                return list.DataTableToEntity<INFOEntity_ZC>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过付款计划ID查询合同
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <returns></returns>
        public INFOEntity GetINFOListByRequestPay_ID(string requestpay_id)
        {
            INFODAL dal = new INFODAL();
            var list = dal.GetINFOListByRequestPay_ID(requestpay_id);
            if (list != null)
            {
                // Converts the whole table with DataTableToEntity, not DataAccessToBussiness, and
                // keeps only the first row. OPER_NAME is therefore filled only if the DAL table
                // has a matching column.
                return list.DataTableToEntity<INFOEntity>().FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        #region 预算
        /// <summary>
        /// 根据合同关联采购
        /// </summary>
        /// <param name="purchase_id"></param>
        /// <param name="partner_unit"></param>
        /// <param name="purchaser"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<PURCHASEEntity> GetPURCHASEList(string purchase_id, string partner_unit, string purchaser, string obj_id, bool ISPREPAID)
        {
            INFODAL dal = new INFODAL();
            // ISPREPAID is the only non-string argument; the rest go to the DAL in the given
            // order.
            var list = dal.GetPURCHASEList(purchase_id, partner_unit, purchaser, obj_id, ISPREPAID);
            if (list != null)
            {
                return list.DataTableToEntity<PURCHASEEntity>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合同关联采购
        /// </summary>
        /// <param name="contract_display_id"></param>
        /// <param name="partner_unit"></param>
        /// <param name="purchaser"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<PURCHASEEntity> GetPURCHASEListByContract(string contract_display_id, string partner_unit, string purchaser, string obj_id, bool ISPREPAID)
        {
            INFODAL dal = new INFODAL();
            // Same shape as GetPURCHASEList, but the first argument is contract_display_id instead
            // of purchase_id.
            var list = dal.GetPURCHASEListByContract(contract_display_id, partner_unit, purchaser, obj_id, ISPREPAID);
            if (list != null)
            {
                return list.DataTableToEntity<PURCHASEEntity>();
            }
            else
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 根据传入的ID查询
        /// </summary>
        /// <param name="purchase_id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<PURCHASEEntity> GetPURCHASEByID(string purchase_id, string obj_id)
        {
            INFODAL dal = new INFODAL();
            // Both ids are strings. A null table becomes null; otherwise the rows become
            // PURCHASEEntity.
            var list = dal.GetPURCHASEByID(purchase_id, obj_id);
            if (list != null)
            {
                return list.DataTableToEntity<PURCHASEEntity>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据requestpay_id，查询采购实体
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <param name="xmid"></param>
        /// <returns></returns>
        public List<PURCHASEEntity> GetPURCHASEByREQUESTPAYID(string requestpay_id, string xmid)
        {
            INFODAL dal = new INFODAL();
            // Forwards requestpay_id and xmid as they are. Rows become PURCHASEEntity, as in the
            // other purchase lookups.
            var list = dal.GetPURCHASEByREQUESTPAYID(requestpay_id, xmid);
            if (list != null)
            {
                return list.DataTableToEntity<PURCHASEEntity>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 计划付款20 审批流json
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <param name="xmid"></param>
        /// <returns></returns>
        public System.Data.DataTable GetPURCHASEByREQUESTPAY_ECByID(string requestpay_id, string xmid)
        {
            INFODAL dal = new INFODAL();
            // The DAL DataTable is returned without a null check or mapping, so a null from the
            // DAL reaches the caller as null.
            var ret = dal.GetPURCHASEByREQUESTPAY_ECByID(requestpay_id, xmid);

            return ret;
        }

        /// <summary>
        /// 根据付款ID关联采购，以及付款金额
        /// </summary>
        /// <param name="pay_id"></param>
        /// <param name="xmid"></param>
        /// <returns></returns>
        public List<PURCHASEEntity> GetPURCHASEByPAYID(string pay_id, string xmid)
        {
            INFODAL dal = new INFODAL();
            // Lookup by payment id. The rows use the same PURCHASEEntity shape as the lookups by
            // request id.
            var list = dal.GetPURCHASEByPAYID(pay_id, xmid);
            if (list != null)
            {
                return list.DataTableToEntity<PURCHASEEntity>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 不论传入什么参数，修改当前合同的结算状态为Y
        /// </summary>
        /// <param name="settlement_id"></param>
        /// <returns></returns>
        public int UpdateContractJSFlag(string settlement_id)
        {
            INFODAL dal = new INFODAL();
            // Passes settlement_id through and returns the DAL's int untouched. This layer adds no
            // check of its own.
            return dal.UpdateContractJSFlag(settlement_id);
        }

        /// <summary>
        /// 修改合同信息
        /// </summary>
        /// <param name="infoEntity"></param>
        /// <returns></returns>
        public int UpdateINFO(INFOEntity infoEntity, ref int id)
        {
            // Upsert: a CONTRACT_ID of 0 means insert, and any other value means update. In both
            // cases id receives the contract id.
            INFODAL dal = new INFODAL();
            PAY_PLANBLL bll2 = new PAY_PLANBLL();

            // Zero is the marker for a contract that is not yet saved, so an entity that really
            // has id 0 can never be updated through this method.
            if (infoEntity.CONTRACT_ID == 0)
            {
                // The new id is written back into the caller's entity before mapping, so the
                // inserted row and the caller's object match. For example, a sequence value of
                // 1201 becomes both CONTRACT_ID and id.
                infoEntity.CONTRACT_ID = new INFODAL().GetSequence();
                id = infoEntity.CONTRACT_ID;
                // The return value is CreateINFO's int. It is not the new id, which the caller
                // gets through the ref parameter.
                return dal.CreateINFO(BussinessToDataAccess(infoEntity));
            }
            else
            {
                id = infoEntity.CONTRACT_ID;
                // Everything the mapping copies is sent to the DAL update. The ZC fields and
                // OPER_NAME are not part of that mapping.
                return dal.UpdateINFO(BussinessToDataAccess(infoEntity));
            }
        }

        /// <summary>
        /// 修改合同信息及付款信息 、乙方 丙方信息
        /// </summary>
        /// <param name="infoEntity"></param>
        /// <returns></returns>
        public int UpdateINFO2(INFOEntity infoEntity,List<PAY_PLANEntity> pay_planList,List<CONTACT_FLOWEntity> yzlxh_lst, ref int id)
        {
            // Saves the contract together with its dependents: the party B and C supplier details,
            // the pay plans and the change-flow links. Each goes through its own BLL before the
            // contract row itself is written.
            INFODAL dal = new INFODAL();
            PAY_PLANBLL bll2 = new PAY_PLANBLL();
            CONTACT_FLOWBLL edit = new CONTACT_FLOWBLL();
            SUPPLYBLL supply_bll = new SUPPLYBLL();

            // The party B supplier is updated only when PARTNERB_UNIT is not empty. The text
            // before the first '|' must be an integer supplier id: "35|Name" gives 35, and a value
            // with no '|' is parsed whole. A non-numeric prefix makes int.Parse throw before
            // anything is saved.
            if (!string.IsNullOrEmpty(infoEntity.PARTNERB_UNIT))
            {
                var sup_id_b = int.Parse(infoEntity.PARTNERB_UNIT.Split('|')[0]);
                // The stored supplier is read first and only the contact, bank account and tax
                // number are overwritten from the form, so all its other fields keep their saved
                // values.
                BASENTITY.SUPPLYEntity supply = supply_bll.GetSUPPLYByID(sup_id_b);
                supply.SUPPLY_PERSON = infoEntity.PARTNERB_PERSON;//乙方联系人
                supply.BANK_ACCOUNT = infoEntity.BANK_ACCOUNTB;//乙方银行帐密
                supply.SUPPLY_CARDNO = infoEntity.PARTNERB_CARD_NO;//乙方税号

                // id is passed by ref to UpdateSUPPLY, but it is assigned again below from
                // CONTRACT_ID on both branches, so the caller never sees a supplier id there.
                supply_bll.UpdateSUPPLY(supply, ref id);
            }

            if (!string.IsNullOrEmpty(infoEntity.PARTNERC_UNIT))
            {
                // Same "id|..." parse for party C. If this throws, the party B supplier update
                // above has already run.
                var sup_id_c = int.Parse(infoEntity.PARTNERC_UNIT.Split('|')[0]);
                BASENTITY.SUPPLYEntity supply2 = supply_bll.GetSUPPLYByID(sup_id_c);
                supply2.SUPPLY_PERSON = infoEntity.PARTNERC_PERSON;//丙方联系人
                supply2.BANK_ACCOUNT = infoEntity.BANK_ACCOUNTC;//丙方银行帐密
                supply2.SUPPLY_CARDNO = infoEntity.PARTNERC_CARD_NO;//丙方税号

                // Writes the party C contact, account and tax number back through the same
                // supplier BLL call used for party B.
                supply_bll.UpdateSUPPLY(supply2, ref id);
            }

            // The same zero-means-new rule as UpdateINFO. It decides between creating and updating
            // the pay plans, and between inserting and updating the contract.
            if (infoEntity.CONTRACT_ID == 0)
            {
                // The id is taken from the sequence before any child rows are written, because the
                // pay plans and change flows below store it as CONTRACT_ID or CHANGE_CONTRACT_ID.
                infoEntity.CONTRACT_ID = new INFODAL().GetSequence();
                id = infoEntity.CONTRACT_ID;

                //无合同单子添加时只添加付款计划
                if (infoEntity.NO_CONTRACT_FLAG == "0")
                {
                    // On insert, pay plans are created only when NO_CONTRACT_FLAG is "0" and
                    // NOPAY_FLAG is not "1". The update branch has no NOPAY_FLAG check.
                    if (infoEntity.NOPAY_FLAG != "1")
                    {
                        // Enumerating a null list throws, so pay_planList must not be null
                        // whenever this branch runs.
                        foreach (PAY_PLANEntity item in pay_planList)
                        {
                            // Links each plan to the id just drawn. The caller's PAY_PLANEntity
                            // objects are changed in place.
                            item.CONTRACT_ID = infoEntity.CONTRACT_ID;
                            bll2.CreatePAY_PLAN(item);
                        }
                    }

                    //补充合同信息 关联原合同 原合同金额
                    if (infoEntity.CHANGE_FLAG == "1")
                    {

                        // yzlxh_lst is enumerated only when CHANGE_FLAG is "1", so callers may
                        // pass null for contracts that are not changes.
                        foreach (CONTACT_FLOWEntity item in yzlxh_lst)
                        {
                            int c_id = 0;
                            // Points each flow at the contract being saved, which is the new id on
                            // this branch.
                            item.CHANGE_CONTRACT_ID = infoEntity.CONTRACT_ID;

                            // The id returned through out c_id is discarded; only the side effect
                            // on the flow record matters here.
                            edit.UpdateCONTACT_FLOW_BC(item, out c_id);
                        }

                    }
                }

                // The contract row is inserted last, after its pay plans and flows. The method
                // returns only CreateINFO's result; results from the supplier, plan and flow calls
                // are not checked.
                return dal.CreateINFO(BussinessToDataAccess(infoEntity));
            }
            else
            {
                // For an existing contract, id is simply the incoming CONTRACT_ID.
                id = infoEntity.CONTRACT_ID;

                // The pay plan and flow updates run only for NO_CONTRACT_FLAG "0". Other contracts
                // just have their own row updated.
                if (infoEntity.NO_CONTRACT_FLAG == "0")
                {
                    // Every plan in the list is passed to UpdatePAY_PLAN, whatever the NOPAY_FLAG,
                    // and each is linked to this contract first.
                    foreach (PAY_PLANEntity item in pay_planList)
                    {
                        // p_id is a throwaway for UpdatePAY_PLAN's ref parameter. It is reset to 0
                        // for each plan and never read afterwards.
                        int p_id = 0;
                        item.CONTRACT_ID = infoEntity.CONTRACT_ID;
                        bll2.UpdatePAY_PLAN(item, ref p_id);
                    }

                    //补充合同信息 关联原合同 原合同金额
                    if (infoEntity.CHANGE_FLAG == "1")
                    {

                        // The same CHANGE_FLAG "1" gate and flow linking as in the insert branch,
                        // using the existing CONTRACT_ID.
                        foreach (CONTACT_FLOWEntity item in yzlxh_lst)
                        {
                            int c_id = 0;
                            item.CHANGE_CONTRACT_ID = infoEntity.CONTRACT_ID;

                            // c_id from each call is ignored here as well.
                            edit.UpdateCONTACT_FLOW_BC(item, out c_id);
                        }

                    }
                }

                // The contract row is updated after its dependents, and its result is what the
                // method returns.
                return dal.UpdateINFO(BussinessToDataAccess(infoEntity));
            }
        }
        /// <summary>
        /// 异部门合作管理中特化的数据修改
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateInfo_WHT(INFOEntity entity)
        {
            INFODAL dal = new INFODAL();
            // A plain update through the shared mapping. It never draws a sequence value and
            // touches no supplier, plan or flow, so the entity must already have its CONTRACT_ID.
            var newInfo = BussinessToDataAccess(entity);
            return dal.UpdateINFO(newInfo);
        }

        /// <summary>
        /// 添加合同信息
        /// </summary>
        /// <param name="infoEntity"></param>
        /// <returns></returns>
        public int CreateINFO(INFOEntity infoEntity)
        {
            INFODAL dal = new INFODAL();
            
            // Any CONTRACT_ID already on the entity is overwritten with a new sequence value. The
            // caller can read the new id from infoEntity afterwards.
            infoEntity.CONTRACT_ID = new INFODAL().GetSequence();
            return dal.CreateINFO(BussinessToDataAccess(infoEntity));
        }

        /// <summary>
        /// 添加合同信息
        /// </summary>
        /// <param name="infoEntity"></param>
        /// <returns></returns>
        public int CreateINFO(INFOEntity infoEntity, ref int c_id)
        {
            INFODAL dal = new INFODAL();

            // The chained assignment gives c_id and the entity the same new id. Whatever value
            // c_id held on entry is ignored.
            infoEntity.CONTRACT_ID = c_id = new INFODAL().GetSequence();
            return dal.CreateINFO(BussinessToDataAccess(infoEntity));
        }

        /// <summary>
        /// 版本2中创建 合同基础表 返回合同ID
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="CONTRACT_ID"></param>
        /// <returns></returns>
        public int CreateInfo_xb(INFOEntity entity, ref int CONTRACT_ID)
        {
            INFODAL dal = new INFODAL();
            
            // Works like CreateINFO with a ref id: the new sequence value goes to both the entity
            // and the ref argument, and the DAL insert result is returned.
            CONTRACT_ID = entity.CONTRACT_ID = new INFODAL().GetSequence();
            return dal.CreateINFO(BussinessToDataAccess(entity));
        }

        /// <summary>
        /// 删除INFO信息
        /// </summary>
        /// <param name="contract_idList"></param>
        /// <returns></returns>
        public int RemoveINFO(List<string> contract_idList)
        {
            // The ids are passed as strings in one list to a single DAL call, which returns one
            // int for the whole batch.
            return new INFODAL().RemoveINFO(contract_idList); ;
        }

        /// <summary>
        /// 删除INFO信息
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public int RemoveINFO(int contract_id)
        {
            // Single-id overload of RemoveINFO, also delegated to the DAL.
            return new INFODAL().RemoveINFO(contract_id); ;
        }

        /// <summary>
        /// DataAccessEntity 转换为 BussinessEntity
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private INFOEntity DataAccessToBussiness(DataAccessEntity.INFO info)
        {

            // Copies each column one by one. A column added to INFO must be added here and in
            // BussinessToDataAccess as well, or it is lost on one side.
            INFOEntity infoEntity = new INFOEntity
            {
                C_GUID = info.C_GUID,
                CONTRACT_ID = info.CONTRACT_ID,
                CONTRACT_DISPLAY_ID = info.CONTRACT_DISPLAY_ID,
                OBJ_ID = info.OBJ_ID,
                COMPANY_ID = info.COMPANY_ID,
                CONTRACT_NAME = info.CONTRACT_NAME,
                CONTRACT_TYPE = info.CONTRACT_TYPE,
                PARTNERB_UNIT = info.PARTNERB_UNIT,
                PARTNERB_PERSON = info.PARTNERB_PERSON,
                PARTNERC_UNIT = info.PARTNERC_UNIT,
                PARTNERC_PERSON = info.PARTNERC_PERSON,
                CONTRACT_NATURE = info.CONTRACT_NATURE,
                ISMAIN = info.ISMAIN,
                MAIN_CONTRACT_ID = info.MAIN_CONTRACT_ID,
                NO_CONTRACT_FLAG = info.NO_CONTRACT_FLAG,
                CONTRACT_SUM = info.CONTRACT_SUM,
                NOCOST_SUM = info.NOCOST_SUM,
                SUPPLY_SUM = info.SUPPLY_SUM,
                USABLE_SUM = info.USABLE_SUM,
                CONTRACT_DATE = info.CONTRACT_DATE,
                PLAN_DESC = info.PLAN_DESC,
                K2_FLAG = info.K2_FLAG,
                K2_TIME = info.K2_TIME,
                REMARK = info.REMARK,
                OPER_ID = info.OPER_ID,
                OPER_TIME = info.OPER_TIME,
                PARTNERA_UNIT = info.PARTNERA_UNIT,
                PARTNERA_PERSON = info.PARTNERA_PERSON,
                CONTRACT_SUB_TYPE = info.CONTRACT_SUB_TYPE,
                PLAN_PAYFEE_DATE = info.PLAN_PAYFEE_DATE,
                MID_ACCOUNT_ID = info.MID_ACCOUNT_ID,
                GH_FLAG = info.GH_FLAG,
                CROSS_FLAG = info.CROSS_FLAG,
                EXECUTE_FLAG = info.EXECUTE_FLAG,
                PARTNERB_CARD_NO = info.PARTNERB_CARD_NO,
                PARTNERC_CARD_NO = info.PARTNERC_CARD_NO,
                MAIN_CONTRACT_DISPLAY_ID = info.MAIN_CONTRACT_DISPLAY_ID,
                CONTRACT_PAGES = info.CONTRACT_PAGES,
                BANK_ACCOUNTB = info.BANK_ACCOUNTB,
                BANK_ACCOUNTC = info.BANK_ACCOUNTC,
                OPER_NAME = new USERDAL().GetUSERByID(info.OPER_ID).LOGIN_NAME,
                NOPAY_FLAG=info.NOPAY_FLAG,
                EFT_FLAG = info.EFT_FLAG,
                REFUND_FLAG = info.REFUND_FLAG,
                CREATE_K2_FLAG = info.CREATE_K2_FLAG,
                PAYMENT_TYPE = info.PAYMENT_TYPE,
                CHANGE_FLAG = info.CHANGE_FLAG,

                ISPURCHASE = info.ISPURCHASE,
                PURCHASE_ID = info.PURCHASE_ID,
                ISFRAME = info.ISFRAME,
                TEMP_FLAG = info.TEMP_FLAG,
                PURCHASE_FLAG = info.PURCHASE_FLAG,
                DEPT = info.DEPT,
                LINKUSER = info.LINKUSER,
                LINKPHONE = info.LINKPHONE,
                PERIOD = info.PERIOD,
                BEGINDATE = info.BEGINDATE,
                ENDDATE = info.ENDDATE,
                WARNNING_FLAG = info.WARNNING_FLAG,
                AMORTIZATION_FLAG = info.AMORTIZATION_FLAG,
                TAX=info.TAX,

                BILL_TYPE = info.BILL_TYPE,
                DEPOSIT = info.DEPOSIT,
                PURCHASE_TYPE =info.PURCHASE_TYPE,
                COST_ATTR =info.COST_ATTR,

                //zc
                ZC_PROCESSID =info.ZC_PROCESSID,
                ZC_SETTLEMENT_FEE =info.ZC_SETTLEMENT_FEE,
                ZC_FLAG =info.ZC_FLAG,
                ZC_REMARK =info.ZC_REMARK
            };

            return infoEntity;
        }

        /// <summary>
        /// BussinessEntity 转换为 DataAccessEntity
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private DataAccessEntity.INFO BussinessToDataAccess(INFOEntity entity)
        {
            // The reverse mapping leaves out OPER_NAME and the four ZC_ fields, so values set on
            // those INFOEntity members are not carried into what CreateINFO or UpdateINFO receive.
            // The ZC values are written only through UpdateInfo_ZCByID.
            DataAccessEntity.INFO infoEntity = new DataAccessEntity.INFO
            {
                C_GUID = entity.C_GUID,
                CONTRACT_ID = entity.CONTRACT_ID,
                CONTRACT_DISPLAY_ID = entity.CONTRACT_DISPLAY_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID,
                CONTRACT_NAME = entity.CONTRACT_NAME,
                CONTRACT_TYPE = entity.CONTRACT_TYPE,
                PARTNERB_UNIT = entity.PARTNERB_UNIT,
                PARTNERB_PERSON = entity.PARTNERB_PERSON,
                PARTNERC_UNIT = entity.PARTNERC_UNIT,
                PARTNERC_PERSON = entity.PARTNERC_PERSON,
                CONTRACT_NATURE = entity.CONTRACT_NATURE,
                ISMAIN = entity.ISMAIN,
                MAIN_CONTRACT_ID = entity.MAIN_CONTRACT_ID,
                NO_CONTRACT_FLAG = entity.NO_CONTRACT_FLAG,
                CONTRACT_SUM = entity.CONTRACT_SUM,
                NOCOST_SUM = entity.NOCOST_SUM,
                SUPPLY_SUM = entity.SUPPLY_SUM,
                USABLE_SUM = entity.USABLE_SUM,
                CONTRACT_DATE = entity.CONTRACT_DATE,
                PLAN_DESC = entity.PLAN_DESC,
                GH_FLAG = entity.GH_FLAG,

                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                REMARK = entity.REMARK,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                PARTNERA_UNIT = entity.PARTNERA_UNIT,
                PARTNERA_PERSON = entity.PARTNERA_PERSON,
                CONTRACT_SUB_TYPE = entity.CONTRACT_SUB_TYPE,
                PLAN_PAYFEE_DATE = entity.PLAN_PAYFEE_DATE,

                MID_ACCOUNT_ID = entity.MID_ACCOUNT_ID,
                CROSS_FLAG = entity.CROSS_FLAG,
                EXECUTE_FLAG = entity.EXECUTE_FLAG,

                PARTNERB_CARD_NO = entity.PARTNERB_CARD_NO,
                PARTNERC_CARD_NO = entity.PARTNERC_CARD_NO,
                MAIN_CONTRACT_DISPLAY_ID = entity.MAIN_CONTRACT_DISPLAY_ID,
                CONTRACT_PAGES = entity.CONTRACT_PAGES,
                BANK_ACCOUNTB = entity.BANK_ACCOUNTB,
                BANK_ACCOUNTC = entity.BANK_ACCOUNTC,

                NOPAY_FLAG = entity.NOPAY_FLAG,
                EFT_FLAG = entity.EFT_FLAG,
                REFUND_FLAG = entity.REFUND_FLAG,
                CREATE_K2_FLAG = entity.CREATE_K2_FLAG,
                PAYMENT_TYPE = entity.PAYMENT_TYPE,
                CHANGE_FLAG = entity.CHANGE_FLAG,

                ISPURCHASE = entity.ISPURCHASE,
                PURCHASE_ID = entity.PURCHASE_ID,
                ISFRAME = entity.ISFRAME,
                TEMP_FLAG = entity.TEMP_FLAG,
                PURCHASE_FLAG = entity.PURCHASE_FLAG,
                DEPT = entity.DEPT,
                LINKUSER = entity.LINKUSER,
                LINKPHONE = entity.LINKPHONE,
                PERIOD = entity.PERIOD,
                BEGINDATE = entity.BEGINDATE,
                ENDDATE = entity.ENDDATE,
                WARNNING_FLAG = entity.WARNNING_FLAG,
                AMORTIZATION_FLAG = entity.AMORTIZATION_FLAG,
                TAX = entity.TAX,

                BILL_TYPE = entity.BILL_TYPE,
                DEPOSIT = entity.DEPOSIT,
                PURCHASE_TYPE = entity.PURCHASE_TYPE,
                COST_ATTR = entity.COST_ATTR,
            };

            // Returns a new data-access object; the business entity passed in is not changed by
            // the mapping.
            return infoEntity;
        }
    }
}
