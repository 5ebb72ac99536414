/*
 * Business layer for department records: each method creates its own DEPTDAL, calls it and
 * converts the result, so no state is kept between calls. Reads return null when the DAL returns
 * null. ORM DEPT objects are mapped through DataAccessToBussiness, which also looks up the
 * operator's login name. The NC department queries return a DataTable, which is turned into
 * NCDEPTEntity lists by CommonFunction.DataTableToEntity. Writes go the other way through
 * BussinessToDataAccess, and new records take their DEPT_ID from the DAL sequence before insert.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// 组织结构DEPT Business Logic Layer
    /// </summary>
    public class DEPTBLL
    {
        #region 查询 DEPT
        /// <summary>
        /// 查找所有DEPT
        /// </summary>
        /// <returns></returns>
        public List<DEPTEntity> GetAllDEPTList()
        {
            DEPTDAL dal = new DEPTDAL();
            IList<CostSys.DataAccess.Entities.BAS.DEPT> deptList = dal.GetAllDEPTList();

            if (deptList != null)
            {
                // Each department is mapped separately, and each mapping runs its own USERDAL
                // lookup, so N departments cost N extra user queries; a null list from the DAL
                // gives null, not an empty list.
                return deptList.Select<CostSys.DataAccess.Entities.BAS.DEPT, DEPTEntity>(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据ID查
        /// </summary>
        /// <param name="dept_id"></param>
        /// <returns></returns>
        public DEPTEntity GetDEPTByID(int dept_id)
        {
            DEPTDAL dal = new DEPTDAL();
            // The DAL lookup runs here for the null check and again on the next line for the
            // mapping, so two queries are made for one department.
            if (dal.GetDEPTByID(dept_id) != null)
            {
                return DataAccessToBussiness(dal.GetDEPTByID(dept_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查找 NCDEPT By NAME
        /// </summary>
        /// <returns></returns>
        public List<NCDEPTEntity> GetNCDEPTList(string name)
        {
            DEPTDAL dal = new DEPTDAL();
            DataTable table = dal.GetNCDEPTList(name);
            if (table != null)
            {
                // A null table from the DAL gives null; otherwise every row becomes one
                // NCDEPTEntity.
                return CommonFunction.DataTableToEntity<NCDEPTEntity>(table);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same conversion as the name search, but filtered by department code.
        /// </summary>
        public List<NCDEPTEntity> GetNCDEPTByCode(string code)
        {
            DEPTDAL dal = new DEPTDAL();
            DataTable table = dal.GetNCDEPTByCode(code);
            if (table != null)
            {
                return CommonFunction.DataTableToEntity<NCDEPTEntity>(table);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Filters by both company code and department code.
        /// </summary>
        public List<NCDEPTEntity> GetNCDEPTByC_Code(string company_code,string dept_code)
        {
            DEPTDAL dal = new DEPTDAL();
            DataTable table = dal.GetNCDEPTByC_Code(company_code, dept_code);
            if (table != null)
            {
                return CommonFunction.DataTableToEntity<NCDEPTEntity>(table);
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 更新或创建 DEPT

        /// <summary>
        /// 更新或创建 DEPT
        /// </summary>
        /// <param name="deptEntity"></param>
        /// <returns></returns>
        public int UpdateDEPT(DEPTEntity deptEntity,ref int id)
        {
            DEPTDAL dal = new DEPTDAL();
            // A DEPT_ID of 0 marks a new department: with DEPT_ID 0 the entity gets the next
            // sequence value, id is set to it, and CreateDEPT runs; with DEPT_ID 7, id becomes 7
            // and UpdateDEPT runs. The passed entity is changed in place, so the caller also sees
            // the new ID.
            if (deptEntity.DEPT_ID == 0)
            {
                deptEntity.DEPT_ID = new DEPTDAL().GetSequence();
                id = deptEntity.DEPT_ID;
                return dal.CreateDEPT(BussinessToDataAccess(deptEntity));
            }
            else
            {
                id = deptEntity.DEPT_ID;
                return dal.UpdateDEPT(BussinessToDataAccess(deptEntity));
            }
        }

        /// <summary>
        /// 创建DEPT
        /// </summary>
        /// <param name="deptEntity"></param>
        /// <returns></returns>
        public int CreateDEPT(DEPTEntity deptEntity)
        {
            DEPTDAL dal = new DEPTDAL();
            // Any DEPT_ID already on the entity is replaced with a new sequence value.
            deptEntity.DEPT_ID = new DEPTDAL().GetSequence();
            return dal.CreateDEPT(BussinessToDataAccess(deptEntity));
        }


        #endregion

        #region 删除 DEPT
        /// <summary>
        /// 删除 DEPT
        /// </summary>
        /// <param name="dept_idList"></param>
        /// <returns>DAL实际删除的行</returns>
        public int RemoveDEPT(List<string> dept_idList)
        {

            // The ID strings are passed to the DAL unchanged, and its return value is passed back.
            return new DEPTDAL().RemoveDEPT(dept_idList);
        }
        #endregion

        /// <summary>
        /// 将 Data Access Entity 变成 Business Entity
        /// </summary>
        /// <param name="dept"></param>
        /// <returns></returns>
        private DEPTEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.DEPT dept)
        {
            // When no user is found, OPER_NAME stays null.
            var operUser = new USERDAL().GetUSERByID(dept.OPER_ID);
            DEPTEntity deptEntity = new DEPTEntity
            {
                DEPT_ID = dept.DEPT_ID,
                DEPT_NAME = dept.DEPT_NAME,
                COMPANY_ID = dept.COMPANY_ID,
                OPER_ID = dept.OPER_ID,
                OPER_TIME = dept.OPER_TIME,
                OPER_NAME = operUser != null ? operUser.LOGIN_NAME : null
            };
            return deptEntity;
        }

        /// <summary>
        /// 将 Business Entity 变成 Data Access Entity
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private CostSys.DataAccess.Entities.BAS.DEPT BussinessToDataAccess(DEPTEntity entity)
        {
            // OPER_NAME is not copied back, because it is only filled in when reading.
            CostSys.DataAccess.Entities.BAS.DEPT dept = new CostSys.DataAccess.Entities.BAS.DEPT
            {
                DEPT_ID = entity.DEPT_ID,
                DEPT_NAME = entity.DEPT_NAME,
                COMPANY_ID = entity.COMPANY_ID,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };

            return dept;
        }
    }
}
