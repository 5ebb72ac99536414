/*
 * Exposes web methods that return JSON text built from summary and housing data for a project.
 * GetSummaryData_CB and GetSummaryData_CB_TEST first resolve a project by its display id and
 * return "-1" when none is found. They then fill a result entity from several SUMARYDATABLL
 * queries, summing list values into string totals. The list methods serialize whatever the query
 * returns and give an empty string for a null list. GetResponseByGet forwards a GET request with
 * fixed and caller-supplied parameters, but only to URLs under a configured prefix. Every method
 * creates its own BLL instances, so no state is shared between calls.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Web.Script.Serialization;

using Newtonsoft.Json;

using CostSys.Business.Entities.COST;
using CostSys.Common.BLL.COST;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;

using CostSys.Business.Entities.HOUSES;
using CostSys.Common.BLL.HOUSES;
using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.PRO;
using CostSys.Business.Entities.REPORT;
using CostSys.Common.BLL.REPORT;
using CostSys.Business.Entities.SUMARYDATA;
using CostSys.Common.BLL.SUMARYDATA;

namespace CostSys.BusinessService
{
    /// <summary>
    /// SUMMARYService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class SUMMARYService : System.Web.Services.WebService
    {

        #region 移动端--接口

        /// <summary>
        /// 成本概要-信息
        /// </summary>
        /// <param name="obj_display_id"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetSummaryData_CB(string obj_display_id)
        {
            // obj_id stays 0 when the lookup returns null, so the single check below covers both a
            // missing record and a record whose OBJ_ID is 0.
            OBJEntity _obj = new OBJBLL().GetOBJByDisplayID(obj_display_id);
            var obj_id = 0;
            if (_obj != null)
            {
                obj_id = _obj.OBJ_ID;
            }
            // Callers must tell this "-1" sentinel apart from a JSON body. Passing this check also
            // guarantees _obj is non-null for the rest of the method.
            if (obj_id == 0)
            {
                return "-1";
            }
            var _result = new SUMMARYDATAEntity();
            var _SUMARYDATABLL = new SUMARYDATABLL();

            // The result's OBJ_ID gets the display id, not the numeric key, so the client gets
            // back the identifier it sent.
            _result.OBJ_ID = _obj.OBJ_DISPLAY_ID;
            _result.BUILDING_AREA = _obj.BUILDING_AREA.ToString();
            _result.SALE_AREA = _obj.SALE_AREA.ToString();
            _result.FLOOR_AREA = _obj.FLOOR_AREA.ToString();

            //获取业态种类
            _result._YTList = _SUMARYDATABLL.GetYTInfoByOID(obj_id);
            //目标成本
            var _target = _SUMARYDATABLL.GetCOST_TARGETByOID3_summary(obj_id);
            // Each total is a sum over all target rows, turned into a string; rows with COST_SUM
            // 100 and 250 give "350". When there are no rows the three totals are not assigned
            // here, but the list is still set to an empty one so it serializes as [].
            if (_target != null && _target.Count > 0)
            {
                _result.COST_SUM = _target.Sum(p => p.COST_SUM).ToString();
                _result.COST_CHANGE_SUM = _target.Sum(p => p.COST_CHANGE_SUM).ToString();
                _result.COST_USE = _target.Sum(p => p.COST_USE).ToString();

                // One DTCBList item per target row, in the order the query returned them, with
                // every amount converted to a string.
                var _list = new List<DTCBList>();
                foreach (var p in _target)
                {
                    var _item = new DTCBList();
                    _item.DTCB_COST_SUM = p.COST_SUM.ToString();
                    _item.DTCB_COST_CHANGE_SUM = p.COST_CHANGE_SUM.ToString();
                    _item.DTCB_COST_USE = p.COST_USE.ToString();
                    _item.DTCB_ACCOUNT_NAME = p.ACCOUNT_NAME;//动态成本科目名称
                    _list.Add(_item);
                }
                _result._DTCBList = _list;
            }
            else
            {
                _result._DTCBList = new List<DTCBList>();
            }
            //合同
            _result._HTList = _SUMARYDATABLL.GetContract_ByOID(obj_id);
            // Contract count and amount are summed over all rows. For a null or empty list both
            // are set to "0", so the client always receives a value.
            if (_result._HTList != null && _result._HTList.Count > 0)
            {
                _result.CONTRACT_COUNT = _result._HTList.Sum(p => p.CONTRACT_COUNT).ToString();
                _result.CONTRACT_SUM = _result._HTList.Sum(p => p.CONTRACT_SUM).ToString();
            }
            else
            {
                _result.CONTRACT_COUNT = "0";
                _result.CONTRACT_SUM = "0";
            }
            //付款
            _result._QKList = _SUMARYDATABLL.GetRequestPayByOID(obj_id);
            if (_result._QKList != null && _result._QKList.Count > 0)
            {
                _result.REQUESTPAY_COUNT = _result._QKList.Sum(p => p.REQUESTPAY_COUNT).ToString();
                _result.REQUESTPAY_SUM = _result._QKList.Sum(p => p.REQUESTPAY_SUM).ToString();
            }
            else
            {
                _result.REQUESTPAY_COUNT = "0";
                _result.REQUESTPAY_SUM = "0";
            }
            //签证
            _result._BGQZList = _SUMARYDATABLL.GetChangeByOID(obj_id);
            // Only a count is aggregated for changes; no amount total is produced.
            if (_result._BGQZList != null && _result._BGQZList.Count > 0)
            {
                _result.CONTRACT_CHANGE_COUNT = _result._BGQZList.Sum(p => p.CONTRACT_CHANGE_COUNT).ToString();
            }
            else
            {
                _result.CONTRACT_CHANGE_COUNT = "0";
            }
            //消息中心
            _result._MSGList = _SUMARYDATABLL.GetMsgcontentByObj(_obj.OBJ_NAME);
            //政府文件
            _result._ZFList = _SUMARYDATABLL.GetZFByOID(obj_id);

            var _json = "";
            if (_result != null)
            {
                _json = JsonConvert.SerializeObject(_result);
            }
            return _json;
        }

        /// <summary>
        /// 加载项目（仅户型关联的项目）
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public string GetObjListByHouses()
        {
            var _SUMARYDATABLL = new SUMARYDATABLL();
            // An empty list still serializes to "[]"; only a null list gives the empty string.
            List<OBJEntity2> lstData = _SUMARYDATABLL.GetObjByHouses();
            var _result = "";
            if (lstData != null)
            {
                 _result = JsonConvert.SerializeObject(lstData);
            }
            return _result;
        }

        /// <summary>
        /// 根据项目ID获取户型列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetHOUSESListByOID(int obj_id)
        {
            var _SUMARYDATABLL = new SUMARYDATABLL();
            // Same pattern: a null query result becomes "", anything else becomes a JSON array.
            List<HOUSESEntity> lstData = _SUMARYDATABLL.GetHOUSESListByOID(obj_id);
            var _result = "";
            if (lstData != null)
            {
                _result = JsonConvert.SerializeObject(lstData);
            }
            return _result;
        }

        /// <summary>
        /// 根据项目ID获取销售情况
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetSALES_REPORTByOID(int obj_id)
        {
            var _SUMARYDATABLL = new SUMARYDATABLL();
            // Same pattern: a null query result becomes "", anything else becomes a JSON array.
            List<HOUSESEntity_Report> lstData = _SUMARYDATABLL.GetSALES_REPORTByOID(obj_id);
            var _result = "";
            if (lstData != null)
            {
                _result = JsonConvert.SerializeObject(lstData);
            }
            return _result;
        }

        /// <summary>
        /// 成本概要-信息（测试用）
        /// </summary>
        /// <param name="obj_display_id"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetSummaryData_CB_TEST(string obj_display_id)
        {
            // Same lookup and "-1" rule as in GetSummaryData_CB.
            OBJEntity _obj = new OBJBLL().GetOBJByDisplayID(obj_display_id);
            var obj_id = 0;
            if (_obj != null)
            {
                obj_id = _obj.OBJ_ID;
            }
            if (obj_id == 0)
            {
                return "-1";
            }
            // Only contract data is gathered here, with no area, cost or message sections.
            var _result = new SUMMARYDATA_TESTEntity();
            var _SUMARYDATABLL = new SUMARYDATABLL();
            //合同
            _result._HTList = _SUMARYDATABLL.GetContract_ByOID(obj_id);
            //合同情况
            if (_result._HTList != null && _result._HTList.Count > 0)
            {
                _result.CONTRACT_COUNT = _result._HTList.Sum(p => p.CONTRACT_COUNT).ToString();
                _result.CONTRACT_SUM = _result._HTList.Sum(p => p.CONTRACT_SUM).ToString();
            }
            else
            {
                _result.CONTRACT_COUNT = "0";
                _result.CONTRACT_SUM = "0";
            }
            // The three lists are projected from the same rows in the same order, so index i
            // refers to the same contract type in each. For example, rows (A, 2, 500) and (B, 1,
            // 300) give counts [2,1], types [A,B] and amounts [500,300].
            _result._HT_COUNTList = _result._HTList.Select(p => p.CONTRACT_COUNT).ToList();
            _result._HT_TYPEList = _result._HTList.Select(p => p.TYPE_NAME).ToList();
            _result._HT_FEEList = _result._HTList.Select(p => p.CONTRACT_SUM).ToList();

            var _json = "";
            if (_result != null)
            {
                _json = JsonConvert.SerializeObject(_result);
            }
            return _json;
        }

        #endregion 移动端--接口


        #region 鐢熶骇鎶ヨ〃鎺ュ彛
        /// <summary>
        /// 鐢熶骇鎶ヨ〃鎺ュ彛鎳掔姱
        /// </summary>
        /// <param name="_loginCode"></param>
        /// <param name="_timestamp"></param>
        /// <param name="_sign"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetResponseByGet(string _loginCode, string _timestamp, string _sign, string url)
        {
            // The url must begin with the ReportConnect app setting. Any other url gets an empty
            // string back and no request is sent.
            if (!url.StartsWith(System.Configuration.ConfigurationManager.AppSettings["ReportConnect"]))
            {
                return "";
            }
            // The parameters are added in this order: loginCode, type, clientId, timestamp, sign.
            // type is always "0" and clientId is a fixed constant. The timestamp and sign are
            // passed through unchanged and are not checked here.
            KeyValuePair<string, string> _kv_loginCode = new KeyValuePair<string, string>("loginCode", _loginCode);
            KeyValuePair<string, string> _kv_type = new KeyValuePair<string, string>("type", "0");
            KeyValuePair<string, string> _kv_clientId = new KeyValuePair<string, string>("clientId", "YOUR_CLIENT_ID");
            KeyValuePair<string, string> _kv_timestamp = new KeyValuePair<string, string>("timestamp", _timestamp);
            KeyValuePair<string, string> _kv_sign = new KeyValuePair<string, string>("sign", _sign);

            List<KeyValuePair<string, string>> _pramList = new List<KeyValuePair<string, string>>();
            _pramList.Add(_kv_loginCode);
            _pramList.Add(_kv_type);
            _pramList.Add(_kv_clientId);
            _pramList.Add(_kv_timestamp);
            _pramList.Add(_kv_sign);
            // The list and url go to HttpClientHelper, and its response string is returned to the
            // caller unchanged.
            return HttpClientHelper.GetResponseByGet(_pramList, url);
        }
        #endregion 鐢熶骇鎶ヨ〃鎺ュ彛
    }
}
