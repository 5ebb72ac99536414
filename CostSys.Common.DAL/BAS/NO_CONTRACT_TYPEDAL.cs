/*
 * Maintains contract-less types keyed by type_no and MANAGEMENTSYSTEMID, and lists the types a
 * given user may use. The string GetSequence overloads return the highest type_no other than the
 * one passed, parsed as an int, or 0 on any failure. The DataTable overload joins the types to
 * BAS_ROLE_TYPE for one user. Other reads and writes go through Smark.Data, and there is no delete
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;


namespace CostSys.Common.DAL.BAS
{
    public class NO_CONTRACT_TYPEDAL
    {
        public NO_CONTRACT_TYPEDAL()
        {
            CommonDAL.InitConnection();
      }
        /// <summary>
        /// get sequence
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_BAS_NO_CONTRACT_TYPE.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());

        }
        public int GetSequence(string type_no)
        {
            // The <> condition leaves out the given type_no. With types 1, 2 and 3, a call with
            // "3" returns 2 and a call with "5" returns 3. Quotes are doubled and null becomes an
            // empty string.
            string sql = string.Format("select type_no from (select  type_no from BAS_NO_CONTRACT_TYPE where type_no <> '{0}' order by type_no desc) where rownum =1", (type_no ?? "").Replace("'", "''"));
            try
            {
                return int.Parse(new CommonDAL().QueryResult<string>(sql).ToString());
            }
            catch (Exception)
            {
                // Any exception from the query or from parsing a non-numeric type_no yields 0.
                return 0;
            }
      }
        public int GetSequence(string type_no,string managementsystemid)
        {
            string sql = string.Format("select type_no from (select  type_no from BAS_NO_CONTRACT_TYPE where type_no <> '{0}' and MANAGEMENTSYSTEMID = '{1}' order by type_no desc) where rownum =1", (type_no ?? "").Replace("'", "''"), (managementsystemid ?? "").Replace("'", "''"));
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
        public IList<NO_CONTRACT_TYPE> GetAllNO_CONTRACT_TYPEList()
        {
            Expression e = new Expression();
            return e.List<NO_CONTRACT_TYPE>();
        }

        public DataTable GetAllNO_CONTRACT_TYPEList(int user_id)
        {
            // A type appears when a BAS_ROLE_TYPE row for this user with role_type 'WHT' has
            // type_flag equal to its type_no, and both rows have usable_flag 1. The select *
            // returns the columns of both tables.
            string sql = string.Format(@"select * from BAS_ROLE_TYPE t,bas_NO_CONTRACT_TYPE t1 
                                                where t.type_flag=t1.type_no
                                                and t.user_id = {0} and t.role_type = 'WHT' and t.usable_flag = 1 and t1.usable_flag = 1", user_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public NO_CONTRACT_TYPE GetNO_CONTRACT_TYPEByID(string type_no)
        {
            // Matches on type_no alone, so when the same type_no exists under several management
            // systems, the first match is returned.
            Expression e = NO_CONTRACT_TYPE.type_no == type_no;
            return e.ListFirst<NO_CONTRACT_TYPE>();
        }

        /// <summary>更新数据</summary>
        /// <param name="no_contract_type">数据</param>
        /// <returns>0/1:失败/成功</returns>
        public int UpdateNO_CONTRACT_TYPE(NO_CONTRACT_TYPE no_contract_type)
        {
            // The update key is type_no together with MANAGEMENTSYSTEMID. Name, usable flag and
            // description are copied.
            Expression e = NO_CONTRACT_TYPE.type_no == no_contract_type.TYPE_NO & NO_CONTRACT_TYPE.managementsystemid == no_contract_type.MANAGEMENTSYSTEMID;
            return e.Edit<NO_CONTRACT_TYPE>(o => {
                o.TYPE_NAME = no_contract_type.TYPE_NAME;
                o.USABLE_FLAG = no_contract_type.USABLE_FLAG;
                o.TYPE_DESC = no_contract_type.TYPE_DESC;
            });
        }
           /// <summary>新建数据</summary>
           /// <param name="no_contract_type">数据</param>
           /// <returns>0/1:失败/成功</returns>
      public int CreateNO_CONTRACT_TYPE(NO_CONTRACT_TYPE no_contract_type)
            {
                return DBContext.Save(no_contract_type);
            }



    }
}
