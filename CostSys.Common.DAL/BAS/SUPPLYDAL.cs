/*
 * Data access for suppliers, using the same soft-delete convention as the other BAS tables: reads
 * keep DELETE_FLAG "0", creation forces it and removal sets "1". Single lookups go by supply_id or
 * by the SAP number through Smark.Data expressions. GetAllSUPPLYListByType builds filtered SQL
 * text and returns a DataTable through CommonDAL. Updates copy six business columns from the
 * passed object onto the row with the same supply_id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
namespace CostSys.Common.DAL.BAS
{
    public class SUPPLYDAL
    {
        public SUPPLYDAL()
        {
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            string strSql = "select S_BAS_SUPPLY.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 获取所有的supply
        /// </summary>
        /// <returns></returns>
        public IList<SUPPLY> GetAllSUPPLYList()
        {
            Expression expression = SUPPLY.delete_flag == "0";
            return expression.List<SUPPLY>();
        }

        /// <summary>
        /// 根据ID获取指定供应商
        /// </summary>
        /// <param name="supply_id">指定的supply_id</param>
        /// <returns>SUPPLY对象</returns>
        public SUPPLY GetSUPPLYByID(int supply_id)
        {
            Expression expression = SUPPLY.supply_id == supply_id & SUPPLY.delete_flag == "0";
            return expression.ListFirst<SUPPLY>();
        }

        /// <summary>
        /// 根据sap编号获取指定供应商
        /// </summary>
        /// <param name="supply_sap_id">指定的supply_sap_id</param>
        /// <returns>SUPPLY对象</returns>
        public SUPPLY GetSUPPLYBySAPID(string supply_sap_id)
        {
            Expression expression = SUPPLY.supply_sap_id == supply_sap_id & SUPPLY.delete_flag == "0";
            return expression.ListFirst<SUPPLY>();
        }
        /// <summary>
        /// 按类型和名称获取supply
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllSUPPLYListByType(string supply_type,string supply_name)
        {
            // The base query keeps only live rows and caps them with rownum below 10000, at most
            // 9999 rows. Oracle numbers rows before the order by is applied, so when more rows
            // match, the cap rather than supply_name decides which ones come back.
            string strSql = string.Format(@"select * from bas_supply where delete_flag = '0' and rownum<10000 ", supply_type);
            // A type of "B", like a null or empty type, adds no type condition, so suppliers of
            // all types are listed.
            if (!string.IsNullOrEmpty(supply_type) && !supply_type.Equals("B"))
            {
                // Doubling single quotes keeps the value inside the SQL literal, for example a'b
                // becomes 'a''b'.
                strSql += string.Format(@" and supply_type = '{0}' ", supply_type.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(supply_name))
            {
                // A substring match on the name; % and _ in the input are not escaped and act as
                // LIKE wildcards.
                strSql += string.Format(@" and supply_name like '%{0}%' ", supply_name.Replace("'", "''"));
            }
            strSql += " order by supply_name";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }
     
        /// <summary>
        /// 根据传入的supply对象更新供应商
        /// </summary>
        /// <returns></returns>
        public int UpdateSUPPLY(SUPPLY supply)
        {
            // Matches by id only, so a supplier already flagged deleted is updated too; columns
            // not assigned, such as DELETE_FLAG, keep their stored values.
            Expression expression = SUPPLY.supply_id == supply.SUPPLY_ID;
            return expression.Edit<SUPPLY>(
                    (o) =>
                    {
                        o.SUPPLY_SAP_ID = supply.SUPPLY_SAP_ID;
                        o.SUPPLY_NAME = supply.SUPPLY_NAME;
                        o.SUPPLY_PERSON = supply.SUPPLY_PERSON;
                        o.SUPPLY_CARDNO = supply.SUPPLY_CARDNO;
                        o.SUPPLY_TYPE = supply.SUPPLY_TYPE;
                        o.BANK_ACCOUNT = supply.BANK_ACCOUNT;
                    }
                    );
        }

        /// <summary>
        /// 根据传入的supply对象创建供应商
        /// </summary>
        /// <param name="supply">SUPPLY对象</param>
        /// <returns></returns>
        public int CreateSUPPLY(SUPPLY supply)
        {
            supply.DELETE_FLAG = "0";
            return DBContext.Save(supply);
        }


        /// <summary>
        /// 根据传入的supply_id批量删除
        /// </summary>
        /// <returns></returns>
        public int RemoveSUPPLY(List<string> supply_idList)
        {
            // Matches every supplier whose id is in the list; the result is the count Edit reports
            // for the flagged rows.
            Expression expression = SUPPLY.supply_id == supply_idList.ToArray();
            return expression.Edit<SUPPLY>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }

        /// <summary>
        /// 根据传入的supply_id删除该供应商
        /// </summary>
        /// <returns></returns>
        public int RemoveSUPPLY(int supply_id)
        {
            Expression expression = SUPPLY.supply_id == supply_id;
            return expression.Edit<SUPPLY>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }
    }
}
