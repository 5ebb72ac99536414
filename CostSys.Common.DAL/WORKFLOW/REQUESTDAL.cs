/*
 * Stores workflow request rows, each keyed by GLIDE_NO and tied to a business record by REQUEST_ID
 * together with TYPE_FLAG. The lookups by request id and by current user return only rows whose
 * STATE is "1", and only those rows can be changed by UpdateStateByRID. Once a row's state is set
 * to anything else, those methods no longer see it. There is no delete flag here, and
 * GetAllREQUESTList has no filter, so it returns rows in every state.
 */
using CostSys.Common.DAL.BAS;
using CostSys.DataAccess.Entities.BAS;
using CostSys.DataAccess.Entities.WORKFLOW;
using Smark.Data;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.DAL.WORKFLOW {
    public class REQUESTDAL {

        public REQUESTDAL() {
            CommonDAL.InitConnection();
        }


        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <returns></returns>
        public int GetSequence() {
            string sql = @"select S_WORKFLOW_REQUEST.NEXTVAL from dual";
            // The decimal sequence value is turned into an int through its text, and int.Parse
            // throws if it exceeds int.MaxValue.
            int sequence = int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
            return sequence;
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<REQUEST> GetAllREQUESTList() {
            // An empty Expression adds no condition, so rows in every state are listed.
            Expression exp = new Expression();
            return exp.List<REQUEST>();
        }
        /// <summary>
        /// 按照ID进行查找
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public REQUEST GetREQUESTByID(int glide_no) {
            Expression exp = REQUEST.glide_no == glide_no;
            return exp.ListFirst<REQUEST>();
        }
        /// <summary>
        /// 按照ID进行查找
        /// </summary>
        /// <param name="request_id"></param>
        /// <returns></returns>
        public REQUEST GetREQUESTByRID(int request_id,string type_flag) {
            // The request id alone is not enough, because the same id can appear under another
            // type flag; only the first state "1" row for the pair is returned.
            Expression exp = REQUEST.request_id == request_id & REQUEST.type_flag == type_flag
                & REQUEST.state == "1";
            return exp.ListFirst<REQUEST>();
        }
        /// <summary>
        /// 按照UID进行查找
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public IList<REQUEST> GetREQUESTByUID(int user_id) {
            // For example, user 7 gets every row whose CURR_USER_ID is 7 and whose STATE is "1".
            Expression exp = REQUEST.curr_user_id == user_id & REQUEST.state == "1";
            return exp.List<REQUEST>();
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public int UpdateREQUEST(REQUEST request) {
            Expression exp = REQUEST.glide_no == request.GLIDE_NO;
            return exp.Edit<REQUEST>(o => {
                o.WORKFLOW_TYPE = request.WORKFLOW_TYPE;
                // TYPE_FLAG is not copied, so an update cannot move a request to another type.
                o.REQUEST_ID = request.REQUEST_ID;
                o.REQUEST_NAME = request.REQUEST_NAME;
                o.CREATE_ID = request.CREATE_ID;
                o.CREATE_TIME = request.CREATE_TIME;
                o.CURR_USER_ID = request.CURR_USER_ID;
                o.CURR_TIME = request.CURR_TIME;
                o.STATE = request.STATE;
            });
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="rid"></param>
        /// <returns></returns>
        public int UpdateStateByRID(int rid,string state,string type) {
            // This uses the same filter as GetREQUESTByRID, so once the state moves off "1", a
            // repeat call matches nothing.
            Expression exp = REQUEST.request_id == rid & REQUEST.type_flag == type
                & REQUEST.state == "1";
            return exp.Edit<REQUEST>(o => {
                o.STATE = state;
            });
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public int CreateREQUEST(REQUEST request) {
            // The request is saved as given, with no flag or state set here, so the caller must
            // fill STATE for the row to appear in the state-filtered lookups.
            return DBContext.Save(request);
        }

    }
}
