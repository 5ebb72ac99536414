/*
 * Reads and writes BAS_QK_TYPE records. The constructor prepares the shared connection through
 * CommonDAL before any query runs. The sequence lookups send raw SQL through CommonDAL, while the
 * list, fetch, update and create methods use Smark.Data expressions and DBContext.
 */
using System;
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
namespace CostSys.Common.DAL.BAS
{
    public class QK_TYPEDAL
    {
        public QK_TYPEDAL()
        {
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            string strSql = "select S_BAS_QK_TYPE.NEXTVAL from dual";
            // The sequence value comes back as a decimal, so it is turned into text and parsed as
            // an int; this throws if the value exceeds the int range.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        public int GetSequence(string type_no)
        {
            // Quotes are doubled so the value stays a literal. The inner query drops the given
            // type_no and sorts the rest numerically in descending order, and rownum = 1 keeps the
            // top row. For example, with rows 3, 10 and 7 and type_no 10, the result is 7.
            string strSql = string.Format("select type_no From (select * from BAS_QK_TYPE where type_no <> '{0}' order by CAST(type_no AS INT) desc) where rownum = 1", (type_no ?? string.Empty).Replace("'", "''"));
            try
            {
                return int.Parse(new CommonDAL().QueryResult<string>(strSql).ToString());
            }
            catch (Exception)
            {
                // Any failure gives 0, such as an empty table or a type_no that is not numeric.
                return 0;
            }
        }
        /// <summary>
        ///根据传入的编号以及目录体系判断是否是传入编号的最大值
        /// </summary>
        /// <param name="type_no"></param>
        /// <param name="managementsystemid"></param>
        /// <returns></returns> 
        public int GetSequence(string type_no, string managementsystemid)
        {
            // This query works the same way as the one-argument overload, but only over rows of
            // the given management system.
            string strSql = string.Format("select type_no From (select * from BAS_QK_TYPE where type_no <> '{0}' and MANAGEMENTSYSTEMID = '{1}' order by CAST(type_no AS INT) desc) where rownum = 1", (type_no ?? string.Empty).Replace("'", "''"), (managementsystemid ?? string.Empty).Replace("'", "''"));
            try
            {
                return int.Parse(new CommonDAL().QueryResult<string>(strSql).ToString());
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取所有的质控类型
        /// </summary>
        /// <returns></returns>
        public IList<QK_TYPE> GetAllQK_TYPEList()
        {
            Expression expression = new Expression();
           
                 return expression.List<QK_TYPE>();
        
        }

        /// <summary>
        /// 根据编号获取指定质控类型
        /// </summary>
        /// <param name="type_no">指定的type_no</param>
        /// <returns>QK_TYPE对象</returns>
        public QK_TYPE GetQK_TYPEByID(string type_no)
        {
            Expression expression = QK_TYPE.type_no == type_no;
            return expression.ListFirst<QK_TYPE>();
        }

        /// <summary>
        /// 根据传入的qk_type对象更新质控
        /// </summary>
        /// <returns></returns>
        public int UpdateQK_TYPE(QK_TYPE qk_type)
        {
            // A row matches only on both type_no and management system. Only the name, the usable
            // flag and the description are copied onto it.
            Expression expression = QK_TYPE.type_no == qk_type.TYPE_NO & QK_TYPE.managementsystemid == qk_type.MANAGEMENTSYSTEMID;
            return expression.Edit<QK_TYPE>(
                    (o) =>
                    {
                        o.TYPE_NAME = qk_type.TYPE_NAME;
                        o.USABLE_FLAG = qk_type.USABLE_FLAG;
                        o.TYPE_DESC = qk_type.TYPE_DESC;
                   }
                    );
        }

        /// <summary>
        /// 根据传入的qk_type对象创建质控
        /// </summary>
        /// <param name="qk_type">QK_TYPE对象</param>
        /// <returns></returns>
        public int CreateQK_TYPE(QK_TYPE qk_type)
        {
            // The object is saved as given, with no check for an existing type_no.
            return DBContext.Save(qk_type);
        }


    }
}
