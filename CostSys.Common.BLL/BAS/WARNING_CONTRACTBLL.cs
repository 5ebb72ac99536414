/*
 * Thin business layer over WARNING_CONTRACTDAL for warning records tied to contracts: a filtered
 * query that maps the DAL's DataTable to WARNING_CONTRACTEntity objects, and a status update. One
 * DAL instance per BLL instance serves both calls.
 */
using System.Collections.Generic;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Funtion;
using System.Data;
using System.Linq.Expressions;

namespace CostSys.Common.BLL.BAS
{
   public class WARNING_CONTRACTBLL
    {
       WARNING_CONTRACTDAL dal = new WARNING_CONTRACTDAL();

       /// <summary>
       /// Every filter is passed to the DAL unchanged; null is returned when the DAL gives no
       /// table.
       /// </summary>
       public List<WARNING_CONTRACTEntity> getWARNING_CONTRACTByParam(string managementsystem, string condition_type, string company_name, string condition_level, string DateB, string DateE, string user_name, string contract_display_id, string contract_name,int status,string login_user)
       {
           DataTable dt = dal.getWARNING_CONTRACTByParam(managementsystem, condition_type, company_name, condition_level, DateB, DateE, user_name, contract_display_id, contract_name,status, login_user);
           if (dt != null)
           {
               return CommonFunction.DataTableToEntity<WARNING_CONTRACTEntity>(dt);
           }
           return null;
       }

       public int  UpdateWARNING_CONTRACT(int id,int status,string oper_id,string contract_display_id,string description)
       {
           return dal.UpdateWARNING_CONTRACT(id,status, oper_id, contract_display_id, description);
       }
    }
}
