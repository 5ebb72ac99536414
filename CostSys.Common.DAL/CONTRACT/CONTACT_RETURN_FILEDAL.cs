/*
 * Reads and adds rows of the contract reply file table through Smark.Data filter expressions and
 * DBContext, after the constructor sets up the shared connection with CommonDAL.InitConnection.
 * GetSequence draws the next value of an Oracle sequence, which a caller can use as a row key
 * before saving.
 */
using System.Collections.Generic;
using System.Linq;
using Smark;

using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 合同回复文件表:CONTRACT_CONTACT_RETURN_FILE
    /// </summary>
    public class CONTACT_RETURN_FILEDAL
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CONTACT_RETURN_FILEDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取CONTRACT_CONTACT_RETURN_FILE集合的序列
        /// </summary>
        public int GetSequence()
        {
            string cmdText = "select S_CONTRACT_CONTACT_RETURN_FILE.NEXTVAL from dual";
            CommonDAL db = new CommonDAL();
            // The sequence value comes back as a decimal, is turned into text and parsed as an
            // int, so a value beyond int range makes int.Parse throw.
            return int.Parse(db.QueryResult<decimal>(cmdText).ToString());
        }

        /// <summary>
        /// 通过回复主键获取CONTRACT_CONTACT_RETURN_FILE集合
        /// </summary>
        public IList<CONTACT_RETURN_FILE> GetCONTACT_RETURN_FILEByID(int return_id)
        {
            Expression expr;
            // Here == builds a filter on return_id instead of comparing values, and List returns
            // every file row for that reply.
            expr = CONTACT_RETURN_FILE.return_id == return_id;
            return expr.List<CONTACT_RETURN_FILE>();
        }

        /// <summary>
        /// 添加CONTRACT_CONTACT_RETURN_FILE
        /// </summary>
        public int CreateCONTACT_RETURN_FILE(CONTACT_RETURN_FILE file)
        {
            return DBContext.Save(file);
        }
    }
}
