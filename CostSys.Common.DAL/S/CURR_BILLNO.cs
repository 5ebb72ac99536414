/*
 * Reads and writes CURR_BILLNO rows through Smark.Data expressions. The constructor prepares the
 * connection, lookups match on bill_type alone or together with param, an update changes only
 * CURR_VALUE on rows matching both keys, and creation saves a whole entity.
 */
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.S;
using CostSys.DataAccess.Entities;

namespace CostSys.Common.DAL.S
{
    /// <summary>
    /// 确认号参数
    /// </summary>
    public class CURR_BILLNODAL
    {
        public CURR_BILLNODAL()
        {
            // Each instance calls this before any query method runs.
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 获得所有CURR_BILLNO
        /// </summary>
        /// <returns></returns>
        public IList<CURR_BILLNO> GetAllCURR_BILLNOList()
        {
            // An Expression with no conditions lists every CURR_BILLNO row.
            Expression exp = new Expression();
            return exp.List<CURR_BILLNO>();
        }


        /// <summary>
        /// 根据编号获得CURR_BILLNO
        /// </summary>
        /// <param name="bill_type"></param>
        /// <returns></returns>
        public CURR_BILLNO GetCURR_BILLNOByID(string bill_type)
        {
            Expression expression = CURR_BILLNO.bill_type == bill_type;
            // If several rows share this bill_type, one per param for example, only the first
            // match is returned.
            return expression.ListFirst<CURR_BILLNO>();
        }

        /// <summary>
        /// 根据编号和参数查询CURR_BILLNO
        /// </summary>
        /// <param name="bill_type"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public CURR_BILLNO GetCURR_BILLNOByID(string bill_type, string param)
        {
            Expression expression = CURR_BILLNO.bill_type == bill_type & CURR_BILLNO.param == param;
            return expression.ListFirst<CURR_BILLNO>();
        }

        /// <summary>
        /// 更新CURR_BILLNO
        /// </summary>
        /// <param name="curr_billno"></param>
        /// <returns></returns>
        public int UpdateCURR_BILLNO(CURR_BILLNO curr_billno)
        {
            // Rows are matched on both BILL_TYPE and PARAM, the same pair the two-argument lookup
            // uses.
            Expression expression = CURR_BILLNO.bill_type == curr_billno.BILL_TYPE & CURR_BILLNO.param == curr_billno.PARAM;
            return expression.Edit<CURR_BILLNO>(o =>
                                 {
                                     // Only CURR_VALUE is copied, so other fields set on the
                                     // argument are ignored.
                                     o.CURR_VALUE = curr_billno.CURR_VALUE;
                                 });
        }
        /// <summary>
        /// 增加CURR_BILLNO
        /// </summary>
        /// <param name="curr_billno"></param>    
        /// <returns></returns>
        public int CreateCURR_BILLNO(CURR_BILLNO curr_billno)
        {
            return DBContext.Save(curr_billno);
        }
    }
}
