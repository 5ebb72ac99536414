/*
 * Maintains sub-types grouped under a type_no, optionally scoped by MANAGEMENTSYSTEMID. Besides
 * the Oracle-sequence GetSequence, two overloads read the highest existing sub_type_no for a type
 * as a number, so callers can work out the next one. These overloads return 0 when the lookup or
 * the parse fails. Rows here have no delete flag, so reads return all rows, and updates match on
 * sub-type, type and management system together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;


namespace CostSys.Common.DAL.BAS
{
    public class NO_CONTRACT_SUB_TYPEDAL
    {
        public NO_CONTRACT_SUB_TYPEDAL()
        {
            CommonDAL.InitConnection();
      }
        /// <summary>
        /// get sequence
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_BAS_NO_CONTRACT_SUB_TYPE.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());

        }
        public int GetSequence(string type_no)
        {
            // The inner query sorts the type's sub_type_no values in descending order, and rownum
            // = 1 keeps the top one. Single quotes are doubled, so a value like a'b is sent as
            // a''b and stays inside the literal. Null is sent as an empty string.
            string sql = string.Format("select sub_type_no from (select sub_type_no from BAS_NO_CONTRACT_SUB_TYPE where type_no = '{0}' order by sub_type_no desc) where rownum =1", (type_no ?? "").Replace("'", "''"));
            try
            {
                return int.Parse(new CommonDAL().QueryResult<string>(sql).ToString());
            }
            catch (Exception)
            {
                // Any failure, whether from the query or from int.Parse on a value such as "A1",
                // gives 0.
                return 0;
            }
        }
        public int GetSequence(string type_no,string managementsystemid)
        {
            // Same as the overload above with MANAGEMENTSYSTEMID added, so each management system
            // keeps its own highest number.
            string sql = string.Format("select sub_type_no from (select sub_type_no from BAS_NO_CONTRACT_SUB_TYPE where type_no = '{0}' and MANAGEMENTSYSTEMID = '{1}' order by sub_type_no desc) where rownum =1", (type_no ?? "").Replace("'", "''"), (managementsystemid ?? "").Replace("'", "''"));
            try
            {
                return int.Parse(new CommonDAL().QueryResult<string>(sql).ToString());
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>获取数据</summary>
        public IList<NO_CONTRACT_SUB_TYPE> GetAllNO_CONTRACT_SUB_TYPEList()
        {
            Expression e = new Expression();
            return e.List<NO_CONTRACT_SUB_TYPE>();
        }
        public NO_CONTRACT_SUB_TYPE GetNO_CONTRACT_SUB_TYPEByID(string sub_type_no)
        {
            // Matches on sub_type_no alone, so if the number repeats under another type the first
            // match is returned.
            Expression e = NO_CONTRACT_SUB_TYPE.sub_type_no == sub_type_no;
            return e.ListFirst<NO_CONTRACT_SUB_TYPE>();
        }

        /// <summary>更新数据</summary>
        /// <param name="no_contract_sub_type">数据</param>
        /// <returns>0/1:失败/成功</returns>
        public int UpdateNO_CONTRACT_SUB_TYPE(NO_CONTRACT_SUB_TYPE no_contract_sub_type)
        {
            // All three keys must match, so the same sub_type_no under another type or management
            // system is left alone. Only the name and usable flag change.
            Expression e = NO_CONTRACT_SUB_TYPE.sub_type_no == no_contract_sub_type.SUB_TYPE_NO
                & NO_CONTRACT_SUB_TYPE.type_no == no_contract_sub_type.TYPE_NO
                & NO_CONTRACT_SUB_TYPE.managementsystemid == no_contract_sub_type.MANAGEMENTSYSTEMID;
            return e.Edit<NO_CONTRACT_SUB_TYPE>(o => {
            o.SUB_TYPE_NAME = no_contract_sub_type.SUB_TYPE_NAME;
            o.USABLE_FLAG = no_contract_sub_type.USABLE_FLAG;
            });
        }
           /// <summary>新建数据</summary>
           /// <param name="no_contract_sub_type">数据</param>
           /// <returns>0/1:失败/成功</returns>
      public int CreateNO_CONTRACT_SUB_TYPE(NO_CONTRACT_SUB_TYPE no_contract_sub_type)
            {
                return DBContext.Save(no_contract_sub_type);
            }



    }
}
