/*
 * Maps company records between COMPANY and COMPANYEntity, and forwards company queries, saves and
 * removals to COMPANYDAL, including lookups of the companies tied to a user or to a login. Each
 * company holds a PARENT_ID, which GetCountByParentID counts by. Some queries come back as
 * DataTables and are turned into entities by CommonFunction.DataTableToEntity rather than by the
 * private mappers. Reading a company through DataAccessToBussiness also reads its operator's user
 * record to fill OPER_NAME.
 */
namespace CostSys.Common.BLL.BAS
{
    using CostSys.Business.Entities.BAS;
    using CostSys.Common.DAL.BAS;
    using CostSys.Common.Utility.Funtion;
    using CostSys.DataAccess.Entities.BAS;
    using System.Collections.Generic;
    using System.Linq;

    public class COMPANYBLL
    {
        private COMPANYEntity DataAccessToBussiness(COMPANY company)
        {
            COMPANYEntity entity = new COMPANYEntity();
            entity.COMPANY_ID = company.COMPANY_ID;
            entity.COMPANY_NAME = company.COMPANY_NAME;
            entity.PARENT_ID = company.PARENT_ID;
            entity.DEPT_FLAG = company.DEPT_FLAG;
            entity.OPER_ID = company.OPER_ID;
            // OPER_NAME is filled from the login name of the user whose id is OPER_ID. This costs
            // one user query per company, so converting a list of 50 companies makes 50 extra
            // queries.
            entity.OPER_NAME = new USERDAL().GetUSERByID(company.OPER_ID).LOGIN_NAME;
            entity.OPER_TIME = company.OPER_TIME;
            entity.COMPANY_DISPLAY_ID = company.COMPANY_DISPLAY_ID;
            entity.MANAGEMENTSYSTEM = company.MANAGEMENTSYSTEM;
            return entity;
        }

        /// <summary>
        /// OPER_NAME is left out here, so it travels only from storage to the business side.
        /// </summary>
        private COMPANY BussinessToDataAccess(COMPANYEntity entity)
        {
            COMPANY company = new COMPANY();
            company.COMPANY_ID = entity.COMPANY_ID;
            company.COMPANY_NAME = entity.COMPANY_NAME;
            company.PARENT_ID = entity.PARENT_ID;
            company.DEPT_FLAG = entity.DEPT_FLAG;
            company.OPER_ID = entity.OPER_ID;
            company.OPER_TIME = entity.OPER_TIME;
            company.COMPANY_DISPLAY_ID = entity.COMPANY_DISPLAY_ID;
            company.MANAGEMENTSYSTEM = entity.MANAGEMENTSYSTEM;
            return company;
        }

        public List<COMPANYEntity> GetAllCOMPANYList()
        {
            COMPANYDAL dal = new COMPANYDAL();
            var companyList = dal.GetAllCOMPANYList();
            if (companyList != null)
            {
                return companyList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public List<COMPANYEntity> GetAllCOMPANYList2()
        {
            COMPANYDAL dal = new COMPANYDAL();
            var companyList = dal.GetAllCOMPANYList2();
            if (companyList != null)
            {
                // This path skips DataAccessToBussiness and its user lookup, and the table rows
                // are mapped by the shared helper instead.
                return CommonFunction.DataTableToEntity<COMPANYEntity>(companyList);
            }
            return null;
        }

        public COMPANYEntity GetCOMPANYByID(int company_id)
        {
            COMPANYDAL dal = new COMPANYDAL();
            var company = dal.GetCOMPANYByID(company_id);
            if (company != null)
            {
                // The lookup runs again to supply the value that is converted.
                return this.DataAccessToBussiness(dal.GetCOMPANYByID(company_id));
            }
            return null;
        }

        /// <summary>
        /// This string overload looks up by display id instead of the numeric COMPANY_ID.
        /// </summary>
        public COMPANYEntity GetCOMPANYByID(string company_display_id)
        {
            COMPANYDAL dal = new COMPANYDAL();
            var company = dal.GetCOMPANYByID(company_display_id);
            if (company != null)
            {
                return this.DataAccessToBussiness(dal.GetCOMPANYByID(company_display_id));
            }
            return null;
        }

        /// <summary>
        /// Passes straight through to the DAL's count for parent_id.
        /// </summary>
        public int GetCountByParentID(int parent_id)
        {
            return new COMPANYDAL().GetCountByParentID(parent_id);
        }

        public int RemoveCOMPANY(List<string> company_idList)
        {
            return new COMPANYDAL().RemoveCOMPANY(company_idList);
        }

        public int RemoveCOMPANY(int company_id)
        {
            return new COMPANYDAL().RemoveCOMPANY(company_id);
        }

        public int UpdateCOMPANY(COMPANYEntity companyEntity, out int id)
        {
            COMPANYDAL dal = new COMPANYDAL();
            // Id 0 selects an insert with a fresh sequence id, which is written into the entity
            // and returned through id. Any other id updates that record and echoes it.
            if (companyEntity.COMPANY_ID == 0)
            {
                companyEntity.COMPANY_ID = new COMPANYDAL().GetSequence();
                id = companyEntity.COMPANY_ID;
                return dal.CreateCOMPANY(this.BussinessToDataAccess(companyEntity));
            }
            else
            {
                id = companyEntity.COMPANY_ID;
                return dal.UpdateCOMPANY(this.BussinessToDataAccess(companyEntity));
            }
        }

        public int CreateCOMPANY(COMPANYEntity companyEntity)
        {
            COMPANYDAL dal = new COMPANYDAL();
            // The id is always taken from the sequence, replacing whatever id the entity held.
            companyEntity.COMPANY_ID = new COMPANYDAL().GetSequence();
            return dal.CreateCOMPANY(this.BussinessToDataAccess(companyEntity));
        }

        public List<CompanyEntity> GetUserLoginCompany(string username, string password)
        {
            COMPANYDAL dal = new COMPANYDAL();
            // Username and password go to the DAL unchanged. A non-null table becomes
            // CompanyEntity objects, not COMPANYEntity.
            var companyList = dal.GetUserLoginCompany(username, password);
            if (companyList != null)
            {
                return CommonFunction.DataTableToEntity<CompanyEntity>(companyList);
            }
            return null;
        }

        public List<CompanyEntity> GetUserCompany(int user_id)
        {
            COMPANYDAL dal = new COMPANYDAL();
            var companyList = dal.GetUserCompany(user_id);
            if (companyList != null)
            {
                return CommonFunction.DataTableToEntity<CompanyEntity>(companyList);
            }
            return null;
        }

        /// <summary>
        /// Builds the lower-case CompanyEntity from only the id, name and parent id of a COMPANY.
        /// </summary>
        private CompanyEntity DataAccessToBussinessLogin(COMPANY company)
        {
            CompanyEntity entity = new CompanyEntity();
            entity.company_id = company.COMPANY_ID;
            entity.company_name = company.COMPANY_NAME;
            entity.parent_id = company.PARENT_ID;
            return entity;
        }
    }
}
