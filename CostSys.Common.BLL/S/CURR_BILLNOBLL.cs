/*
 * Serial-number records are passed between callers and the CURR_BILLNODAL data layer, mapping each
 * data-access CURR_BILLNO to a business CURR_BILLNOEntity and back by copying BILL_TYPE, PARAM and
 * CURR_VALUE. Every public method creates its own CURR_BILLNODAL, so the methods share no state
 * and need no call order.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.S;
using CostSys.Common.DAL.S;
using CostSys.DataAccess.Entities.S;
namespace CostSys.Common.BLL.S
{
    public class CURR_BILLNOBLL
    {
        #region 查询所有流水号记录

        /// <summary>
        /// 查询所有流水号记录
        /// </summary>
        /// <returns></returns>
        public List<CURR_BILLNOEntity> GetAllCURR_BILLNOList()
        {
            CURR_BILLNODAL oDAL = new CURR_BILLNODAL();
            IList<CURR_BILLNO> lst = oDAL.GetAllCURR_BILLNOList();
            
            if (lst != null)
            {
                // Each stored record is mapped one by one, so an empty data-layer list gives an
                // empty list, while a null list gives null.
                return lst.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 根据类型查询流水号记录

        /// <summary>
        /// 根据类型查询流水号记录
        /// </summary>
        /// <returns></returns>
        public CURR_BILLNOEntity GetCURR_BILLNOByID(string bill_type)
        {
            CURR_BILLNODAL oDAL = new CURR_BILLNODAL();
            // A null lookup returns null instead of converting, since DataAccessToBussiness reads
            // its argument's fields and would throw on null.
            if (oDAL.GetCURR_BILLNOByID(bill_type) != null)
            {
                return DataAccessToBussiness(oDAL.GetCURR_BILLNOByID(bill_type));
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 根据类型及参数查询流水号记录

        /// <summary>
        /// 根据类型及参数查询流水号记录
        /// </summary>
        /// <returns></returns>
        public CURR_BILLNOEntity GetCURR_BILLNOByID(string bill_type, string param)
        {
            CURR_BILLNODAL oDAL = new CURR_BILLNODAL();
            // The same null guard as the single-key lookup, here with the param value passed to
            // the data layer along with the bill type.
            if (oDAL.GetCURR_BILLNOByID(bill_type, param) != null)
            {
                return DataAccessToBussiness(oDAL.GetCURR_BILLNOByID(bill_type, param));
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 修改流水号记录

        /// <summary>
        /// 修改流水号记录
        /// </summary>
        /// <returns></returns>
        public int UpdateCURR_BILLNO(CURR_BILLNOEntity curr_billnoEntity)
        {
            CURR_BILLNODAL oDAL = new CURR_BILLNODAL();
            // The data layer's int result is returned unchanged, and a null entity throws during
            // conversion before the data layer is called.
            return oDAL.UpdateCURR_BILLNO(BussinessToDataAccess(curr_billnoEntity));
        }

        #endregion

        /// <summary>
        /// Works like UpdateCURR_BILLNO, but passes the converted record to the data layer's create
        /// call.
        /// </summary>
        public int CreateCURR_BILLNO(CURR_BILLNOEntity curr_billnoEntity)
        {
            CURR_BILLNODAL oDAL = new CURR_BILLNODAL();
            return oDAL.CreateCURR_BILLNO(BussinessToDataAccess(curr_billnoEntity));
        }

        #region 转换

        /// <summary>
        /// Has no null check of its own, so callers must pass a non-null record.
        /// </summary>
        private CURR_BILLNOEntity DataAccessToBussiness(CURR_BILLNO curr_billno)
        {
            CURR_BILLNOEntity curr_billnoEntity = new CURR_BILLNOEntity()
            {
                BILL_TYPE = curr_billno.BILL_TYPE,
                PARAM = curr_billno.PARAM,
                CURR_VALUE = curr_billno.CURR_VALUE
            };
            return curr_billnoEntity;
        }

        private CURR_BILLNO BussinessToDataAccess(CURR_BILLNOEntity entity)
        {
            CURR_BILLNO curr_billno = new CURR_BILLNO()
            {
                BILL_TYPE = entity.BILL_TYPE,
                PARAM = entity.PARAM,
                CURR_VALUE = entity.CURR_VALUE
            };
            return curr_billno;
        }
        #endregion
    }
}
