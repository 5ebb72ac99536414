/*
 * Data access for the links between warning roles and companies, using Smark.Data expressions and
 * DBContext for single-table work and raw SQL through CommonDAL and OracleOperator for joins and
 * bulk replacement. Rows are never physically deleted: removal sets DELETE_FLAG to "1", and reads
 * return only rows whose flag is 0. SaveWARNING_ROLE_COMPANY rebuilds a role's whole company set
 * in one transaction and takes new ids from GetSequence.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using Smark.Data.Mappings;
using CostSys.Common.DAL;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.Business.Entities.BAS;

namespace CostSys.Common.DAL.BAS
{
    public class WARNING_ROLE_COMPANYDAL
    {

        /// <summary>
        /// Each construction runs CommonDAL.InitConnection before any Expression or DBContext call
        /// is made through this instance.
        /// </summary>
        public WARNING_ROLE_COMPANYDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// Reads the next value of S_WARNING_ROLE_COMPANY through CommonDAL. The decimal result is
        /// turned into text and then parsed, so a NEXTVAL of 57 comes back as the int 57.
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_WARNING_ROLE_COMPANY.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// Finds the row by ID and overwrites its role, company, delete flag, operator and time
        /// fields with the entity's values. ID itself is not changed, and the result is whatever
        /// Edit returns.
        /// </summary>
        public int UpdateWARNING_ROLE_COMPANY(WARNING_ROLE_COMPANY entity)
        {
            Expression exp = WARNING_ROLE_COMPANY.id == entity.ID;

            return exp.Edit<WARNING_ROLE_COMPANY>(o =>
            {
                o.ROLE_ID = entity.ROLE_ID;
                o.COMPANY_ID = entity.COMPANY_ID;
                o.DELETE_FLAG = entity.DELETE_FLAG;
                o.OPER_ID = entity.OPER_ID;
                o.OPER_TIME = entity.OPER_TIME;
            });
        }

        /// <summary>
        /// 创建预警角色公司信息
        /// </summary>
        /// <param name="entity">WARNING_ROLE_COMPANY实体</param>
        /// <returns>创建结果</returns>
        public int CreateWARNING_ROLE_COMPANY(WARNING_ROLE_COMPANY entity)
        {
            // A new row is always stored as active, whatever flag the caller set.
            entity.DELETE_FLAG = "0";
            return DBContext.Save(entity);
        }


        /// <summary>
        /// 批量删除预警角色公司（保留数据）
        /// </summary>
        /// <param name="ids">主键ID列表</param>
        /// <returns>执行结果</returns>
        public int RemoveWARNING_ROLE_COMPANY(List<string> ids)
        {
            // Soft delete: every row whose id is in the list gets DELETE_FLAG "1", and the rows
            // stay in the table.
            Expression exp = WARNING_ROLE_COMPANY.id == ids.ToArray();
            return exp.Edit<WARNING_ROLE_COMPANY>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 删除预警角色公司（保留数据）
        /// </summary>
        /// <param name="id">主键ID</param>
        /// <returns>执行结果</returns>
        public int RemoveWARNING_ROLE_COMPANY(int id)
        {
            Expression exp = WARNING_ROLE_COMPANY.id == id;
            return exp.Edit<WARNING_ROLE_COMPANY>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// Flags every row of the role as removed, whether or not it was already removed.
        /// </summary>
        public int RemoveWARNING_ROLE_COMPANYByRID(int role_id)
        {
            Expression exp = WARNING_ROLE_COMPANY.role_id == role_id;
            return exp.Edit<WARNING_ROLE_COMPANY>(o => o.DELETE_FLAG = "1");
        }

        public IList<WARNING_ROLE_COMPANY> GetWARNING_ROLE_COMPANYLst(int rid)
        {
            // Lists only the role's rows whose delete flag is "0".
            Expression exp = WARNING_ROLE_COMPANY.delete_flag == "0" & WARNING_ROLE_COMPANY.role_id==rid;

            return exp.List<WARNING_ROLE_COMPANY>();
        }

        public DataTable getWARNING_ROLE_COMPANYLstByRID(int rid)
        {
            // Uses an outer join on company_id minus 50000, so a stored company_id of 50012 pairs
            // with bas_company company 12. A row with no matching company is still returned, with
            // null company columns. managementsystem codes '01' to '06' become labels, and any
            // other value shows '-'.
            string sql = string.Format(@"select t.*,t1.company_display_id,t1.company_name,
                                                   decode(t1.managementsystem,'01','房产','02','物业','03','酒店','04','ralvazo','05','健康','06','科技','-') managementsystem 
                                                from WARNING_ROLE_COMPANY t,bas_company t1
                                                where (t.company_id-50000) = t1.company_id(+) and t.delete_flag = 0 and t.role_id = {0}", rid);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Replaces a role's company set in one transaction. It soft-deletes all current rows of
        /// the role, then inserts one active row per list entry with a fresh sequence id and the
        /// current time as a 14-digit yyyyMMddHHmmss string. It returns 1 for the delete step plus
        /// 1 per insert, so three companies give 4 and an empty list gives 1. Any error gives -1.
        /// </summary>
        public int SaveWARNING_ROLE_COMPANY(int id, List<WARNING_ROLE_COMPANYEntity> companyLst)
        {
            OracleOperator oracleOp = new OracleOperator();
            int rows = 0;
            string err = "";
            try
            {
                oracleOp.BeginTransaction();

                string sqlDelete = string.Format("update warning_role_company set delete_flag = 1 where role_id = {0}", id);
                OracleOperator.ExecuteNonQuery(oracleOp, sqlDelete, ref err);
                // ExecuteNonQuery reports failure through err instead of throwing. Returning here
                // leaves err set, so the finally block rolls back.
                if (!string.IsNullOrEmpty(err)) return -1;

                rows++;
                foreach (WARNING_ROLE_COMPANYEntity entity in companyLst)
                {
                    // Each id comes from GetSequence, which runs through CommonDAL and not through
                    // oracleOp.
                    int sid = GetSequence();
                    string sqlInsert = string.Format(@"insert into warning_role_company (id, role_id, company_id, delete_flag, oper_id, oper_time)
                                                            values ({0}, {1}, {2}, '{3}', {4}, '{5}')", sid, id, entity.COMPANY_ID, XHelper.WG_DELETE_0, entity.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"));

                    OracleOperator.ExecuteNonQuery(oracleOp, sqlInsert, ref err);
                    if (!string.IsNullOrEmpty(err)) return -1;
                    rows++;
                }
                return rows;
            }
            catch (Exception e)
            {
                err = e.Message;
                return -1;
            }
            finally
            {
                // Only err decides between commit and rollback. A normal return leaves it empty
                // and commits; error text from ExecuteNonQuery or a caught exception message rolls
                // back. The connection is closed in both cases.
                if (string.IsNullOrEmpty(err))
                {
                    oracleOp.CommitTransaction();
                }
                else
                {
                    oracleOp.RollbackTransaction();
                }
                oracleOp.CloseConn();
            }
        }
       
    }
}
