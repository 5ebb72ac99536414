/*
 * Business-layer wrapper for purchase orders and their payment records, sitting between callers
 * that work with PURCHASEEntity and the CGDDDAL data layer. Writes first map the entity to a
 * data-access object, either CGDD or the smaller CGDD_PAY, and hand it to the matching CGDDDAL
 * method. The DAL's int result is returned unchanged. Queries get a DataTable from the DAL and
 * turn its rows back into PURCHASEEntity objects through CommonFunction.DataTableToEntity. Every
 * method builds its own CGDDDAL, so no state is kept between calls.
 */
using System.Collections.Generic;
using CostSys.Business.Entities.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// 采购订单(采购台账)
    /// </summary>
    public class CGDDBLL
    {
        #region 增加
        /// <summary>
        /// 增加采购订单(采购台账)
        /// </summary>
        public int CreateCGDD(PURCHASEEntity entity)
        {
            CGDDDAL dall = new CGDDDAL();
            // Mapping runs before the DAL call, so only the properties copied in
            // BussinessToDataAccess are saved.
            return dall.CreateCGDD(this.BussinessToDataAccess(entity));
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改采购订单(采购台账)
        /// </summary>
        public int UpdateCGDD(PURCHASEEntity entity)
        {
            CGDDDAL dall = new CGDDDAL();
            return dall.UpdateCGDD(this.BussinessToDataAccess(entity));
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除采购订单(采购台账)
        /// </summary>
        public int RemoveCGDD(int id)
        {
            CGDDDAL dall = new CGDDDAL();
            // The id goes to the DAL unchecked, and no entity mapping is needed for a delete.
            return dall.RemoveCGDD(id);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据订单号查询采购列表
        /// </summary>
        /// <param name="ddh"></param>
        /// <returns></returns>
        public List<PURCHASEEntity> GetCGDDListByDDH(string ddh, string obj_id)
        {
            CGDDDAL dall = new CGDDDAL();
            // Both filters are passed as given, with no trimming or null checks here.
            System.Data.DataTable dr = dall.GetCGDDListByDDH(ddh, obj_id);
            if (dr != null)
            {
                // Rows are mapped back to the business entity, so columns and properties are
                // matched by DataTableToEntity, not by this class.
                return CommonFunction.DataTableToEntity<PURCHASEEntity>(dr);
            }
            // A null table from the DAL gives null, not an empty list, so callers must test for
            // null before iterating.
            return null;
        }
        #endregion

        #region
        /// <summary>
        /// 业务层实体转化成数据访问实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private CGDD BussinessToDataAccess(PURCHASEEntity entity)
        {
            // Each field is copied one for one. PAY_ID is not copied here and goes only through
            // the _PAY mapping. A property added to PURCHASEEntity but not listed here never
            // reaches the data layer.
            CGDD Entity = new CGDD
            {
                REQUESTPAY_ID = entity.REQUESTPAY_ID,
                DDH = entity.DDH,
                DDRQ = entity.DDRQ,
                GYS = entity.GYS,
                CGY = entity.CGY,
                CGBM = entity.CGBM,
                ZJE = entity.ZJE,
                DHJE = entity.DHJE,
                RKJE = entity.RKJE,
                FPJE = entity.FPJE,
                WKP = entity.WKP,
                SQJE = entity.SQJE,
                DDWSQ = entity.DDWSQ,
                FPWSQ = entity.FPWSQ,
                FKJE = entity.FKJE,
                DDWFK = entity.DDWFK,
                FPWFK = entity.FPWFK,
                GSID = entity.GSID,
                XMID = entity.XMID,
                REAL_SUM = entity.REAL_SUM,
                APPLY_SUM = entity.APPLY_SUM,
                DDBCQKJE = entity.DDBCQKJE,
                DDWQKJE = entity.DDWQKJE,
                DDFPWQKJE = entity.DDFPWQKJE,
                DDBCKKJE = entity.DDBCKKJE,
                DDBCFKJE = entity.DDBCFKJE,
                DDYFJE = entity.DDYFJE,
                DELETE_FLAG = entity.DELETE_FLAG,
                NTOTALASTNUM = entity.NTOTALASTNUM
            };
            return Entity;
        }
        #endregion

        #region CGDD_PAY
        #region 增加
        /// <summary>
        /// 增加
        /// </summary>
        public int CreateCGDD_PAY(PURCHASEEntity entity)
        {
            CGDDDAL dall = new CGDDDAL();
            // This uses the narrower _PAY mapping, so order totals such as ZJE or GYS are ignored
            // for payment records.
            return dall.CreateCGDD_PAY(this.BussinessToDataAccess_PAY(entity));
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改
        /// </summary>
        public int UpdateCGDD_PAY(PURCHASEEntity entity)
        {
            CGDDDAL dall = new CGDDDAL();
            return dall.UpdateCGDD_PAY(this.BussinessToDataAccess_PAY(entity));
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        public int RemoveCGDD_PAY(int id)
        {
            CGDDDAL dall = new CGDDDAL();
            return dall.RemoveCGDD_PAY(id);
        }
        #endregion

        #region 数据转换
        /// <summary>
        /// 业务层实体转化成数据访问实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private CGDD_PAY BussinessToDataAccess_PAY(PURCHASEEntity entity)
        {
            // Only six fields are copied. REQUESTPAY_ID and DDH appear in both mappings and are
            // what tie a payment row to its order and request.
            CGDD_PAY Entity = new CGDD_PAY
            {
                PAY_ID = entity.PAY_ID,
                DDH = entity.DDH,
                DDBCFKJE = entity.DDBCFKJE,
                DDYFJE = entity.DDYFJE,
                DELETE_FLAG = entity.DELETE_FLAG,
                REQUESTPAY_ID = entity.REQUESTPAY_ID
            };
            return Entity;
        }
        #endregion

        #region 查询
        /// <summary>
        /// Same pattern as GetCGDDListByDDH, but filtered by a payment id passed as a string.
        /// </summary>
        public List<PURCHASEEntity> GetCGDDListByPayid(string pay_id)
        {
            CGDDDAL dall = new CGDDDAL();
            System.Data.DataTable dr = dall.GetCGDDListByPayid(pay_id);
            if (dr != null)
            {
                return CommonFunction.DataTableToEntity<PURCHASEEntity>(dr);
            }
            // As with the order query, a null table from the DAL gives null rather than an empty
            // list.
            return null;
        }
        #endregion
        #endregion
    }
}
