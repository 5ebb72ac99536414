/*
 * Reads and writes a user's default cost object and company. The lookup joins the default-object
 * row with company, cost-object and supplier tables, and falls back to the user's own company with
 * placeholder object fields when that join yields nothing. The update edits the user's existing
 * row or saves a new one.
 */
using System;
using System.Linq;

using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using System.Data;

namespace CostSys.Common.DAL.BAS
{
    public class USER_DEFAULTOBJDAL
    {
        public USER_DEFAULTOBJDAL()
            : base()
        {
            // Connection setup runs on construction, before any query method is used.
            CommonDAL.InitConnection();
        }

        public DataTable GetUSER_DEFAULTOBJByID(int user_id)
        {
            string strSql = string.Format(@"select a.company_id, b.company_name, a.obj_id, c.obj_name, c.obj_type, c.obj_display_id,d.supply_sap_id,e.managementsystem
                                            from bas_user_defaultobj a, bas_company b, cost_obj c ,bas_supply d,bas_company e
                                            where a.obj_id = c.obj_id
                                              and a.company_id = b.company_id
                                              and a.company_id = e.company_id
                                              and c.pay_company_id = d.supply_id
                                              and a.user_id = {0}", user_id);

            DataTable dt = new CommonDAL().GetDataSet(strSql).Tables[0];

            // The query uses inner joins, so a default row whose cost object has no matching
            // supplier also lands in the fallback branch.
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                // The fallback returns the same column names, with fixed placeholders such as
                // obj_id '0' and obj_type '1'.
                strSql = string.Format(@"select a.company_id, b.company_name, '0' obj_id, '' obj_name,'1' obj_type,'' obj_display_id,'' supply_sap_id,b.managementsystem
                                         from bas_user a, bas_company b
                                         where a.company_id = b.company_id
                                           and a.user_id = {0}", user_id);
                dt = new CommonDAL().GetDataSet(strSql).Tables[0];
                return dt;
            }
        }

        public Int32 UpdateUSER_DEFAULTOBJ(USER_DEFAULTOBJ user_defaultobj)
        {
            Expression ex = (USER_DEFAULTOBJ.user_id == user_defaultobj.USER_ID);
            if (ex.ListFirst<USER_DEFAULTOBJ>() != null)
            {
                // Only OBJ_ID and COMPANY_ID are copied onto the existing row.
                return ex.Edit<USER_DEFAULTOBJ>(o => { o.OBJ_ID = user_defaultobj.OBJ_ID; o.COMPANY_ID = user_defaultobj.COMPANY_ID; });
            }
            else
            {
                // No row exists for this user, so the whole entity is saved.
                return Smark.Data.DBContext.Save(user_defaultobj);
            }
        }
    }
}
