/*
 * Turns payment records from the data layer into business entities for callers, and writes edited
 * payments back together with their bill rows and linked purchase rows. Reads either map typed
 * records one at a time through DataAccessToBussiness or convert a DataTable in bulk with
 * CommonFunction.DataTableToEntity, and a null from the data layer is passed on as null rather
 * than as an empty list. Writes take a new key from the data layer's sequence when the key is
 * zero. UpdatePAY and RemovePAY keep each purchase's paid total in step: saving adds the
 * per-payment amount and deleting subtracts it again. The class holds no fields, so calls share no
 * state in memory.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess;
using CostSys.DataAccess.Entities.CONTRACT;

using CostSys.Business;
using CostSys.Common.DAL;
using CostSys.Common.DAL.BAS;
using CostSys.Common.DAL.CONTRACT;
using System.Data;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.CONTRACT;


namespace CostSys.Common.BLL.CONTRACT
{
    public class PAYBLL
    {
        #region  查询方法

        /// <summary>
        /// Returns every payment, each mapped through DataAccessToBussiness, which also reads the
        /// operator's user record, so a list of n payments costs n extra user reads.
        /// </summary>
        public List<CostSys.Business.Entities.CONTRACT.PAYEntity> GetAllPAYList()
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();
            IList<CostSys.DataAccess.Entities.CONTRACT.PAY> pAYList = pAYDAL.GetAllPAYList();
            if (pAYList != null)
            {
                return pAYList.Select(t => DataAccessToBussiness(t)).ToList<CostSys.Business.Entities.CONTRACT.PAYEntity>();

            }
            // Null, not an empty list, when the data layer returns null, so callers must check
            // before iterating.
            return null;
        }

        /// <summary>
        /// Same per-record mapping and null rule as GetAllPAYList, limited to the rows that the
        /// data layer's GETPAYByCID returns for cid.
        /// </summary>
        public List<CostSys.Business.Entities.CONTRACT.PAYEntity> GetPAYByCID(int cid)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();
            IList<CostSys.DataAccess.Entities.CONTRACT.PAY> pAYList = pAYDAL.GETPAYByCID(cid);
            if (pAYList != null)
            {
                return pAYList.Select(t => DataAccessToBussiness(t)).ToList<CostSys.Business.Entities.CONTRACT.PAYEntity>();

            }
            return null;
        }

        public CostSys.Business.Entities.CONTRACT.PAYEntity GetPAYByID(int pay_id)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // The data-layer lookup runs twice, once for the null test and once for the mapping,
            // so a found payment costs two reads.
            if (pAYDAL.GetPAYByID(pay_id) != null)
            {
                return DataAccessToBussiness(pAYDAL.GetPAYByID(pay_id));
            }

            return null;
        }


        public CostSys.Business.Entities.CONTRACT.PAYEntity GetPAYByDisPlayID(string pay_display_id)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // Reads once and keeps the record in a local before the null test, so a found payment
            // costs one read plus the user lookup inside the mapping.
            CostSys.DataAccess.Entities.CONTRACT.PAY pAY = pAYDAL.GetPAYByDisPlayID(pay_display_id);

            if (pAY != null)
            {
                return DataAccessToBussiness(pAY);
            }

            return null;
        }

        public List<CostSys.Business.Entities.CONTRACT.PAYEntity2> GetPAYByOID(string obj_id, 
            string pay_display_id,
            string requestpay_display_id, string k2_flag,
            string k2_date_b, string k2_date_e, string unit)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // The DataTable is converted in bulk into PAYEntity2 instead of going through
            // DataAccessToBussiness, so no per-row user lookup happens; note that obj_id is a
            // string here, while the paged and count variants take an int.
            DataTable dt = pAYDAL.GetPAYByOID(obj_id, pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e, unit);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PAYEntity2>(dt);
            }


            return null;
        }

        public List<CostSys.Business.Entities.CONTRACT.PAYEntity2> GetPAYByOID_FY(int obj_id,
            string pay_display_id,
            string requestpay_display_id, string k2_flag,
            string k2_date_b, string k2_date_e, string unit, int pageIndex, int pageSize)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // pageIndex and pageSize are passed on unchanged, so their base and bounds are decided
            // by the data layer; pair this with GetPAYByOID_COUNT, which takes the same filters
            // without paging, to work out the page count, e.g. a count of 45 with pageSize 20
            // gives 3 pages.
            DataTable dt = pAYDAL.GetPAYByOID_FY(obj_id, pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e, unit, pageIndex, pageSize);

            if (dt != null)
            {

                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PAYEntity2>(dt);
            }

            return null;
        }

        public int GetPAYByOID_COUNT(int obj_id, string pay_display_id,
            string requestpay_display_id, string k2_flag,
            string k2_date_b, string k2_date_e, string unit)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // The count comes straight from the data layer and needs no null handling because it
            // is an int.
            int count = pAYDAL.GetPAYByOID_COUNT(obj_id, pay_display_id, requestpay_display_id, k2_flag,
                k2_date_b, k2_date_e, unit);

            return count;
        }




        /// <summary>
        /// 根据付款对象的单位名称、 付款单ID、申请单ID、OA审批状态、付款开始日期、付款结束日期查询满足条件的付款信息
        /// </summary>
        public List<CostSys.Business.Entities.CONTRACT.PAYEntity2> GetPAYByPARTNERA_UNIT(string partnera_unit,
            string pay_display_id,
            string requestpay_display_id, string k2_flag,
            string k2_date_b, string k2_date_e, string unit)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();
           
            // partnera_unit comes first, ahead of the same six filters that GetPAYByOID takes; a
            // null DataTable becomes a null list.
            DataTable dt = pAYDAL.GetPAYByPARTNERA_UNIT(partnera_unit,pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e, unit);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PAYEntity2>(dt);
            }


            return null;
        }

        /// <summary>
        /// 根据付款对象的单位名称、 付款单ID、申请单ID、OA审批状态、付款开始日期、付款结束日期查询满足条件的付款信息
        /// </summary>
        /// <param name="unit">计划部门code</param>
        /// <returns>付款对象列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PAYEntity2> GetPAYByPARTNERA_UNIT_FY(string partnera_unit,
            string pay_display_id,
            string requestpay_display_id, string k2_flag,
            string k2_date_b, string k2_date_e, string unit, int pageIndex, int pageSize)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // Paged like GetPAYByOID_FY, with pageIndex and pageSize passed on unchanged;
            // GetPAYByPARTNERA_UNIT_COUNT takes the same filters and supplies the total.
            DataTable dt = pAYDAL.GetPAYByPARTNERA_UNIT_FY(partnera_unit, pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e, unit, pageIndex, pageSize);

            if (dt != null)
            {

                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PAYEntity2>(dt);
            }

            return null;
        }

        /// <summary>
        /// 根据付款对象的单位名称、 付款单ID、申请单ID、OA审批状态、付款开始日期、付款结束日期查询满足条件的付款总数
        /// 算总数
        /// </summary>
        /// <param name="unit">计划部门code</param>
        /// <returns>付款总数</returns>
        public int GetPAYByPARTNERA_UNIT_COUNT(string partnera_unit,
            string pay_display_id,
            string requestpay_display_id, string k2_flag,
            string k2_date_b, string k2_date_e, string unit)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // Must get the same filter values as the paged call it goes with, or the total and the
            // pages will not agree.
            int count = pAYDAL.GetPAYByPARTNERA_UNIT_COUNT(partnera_unit, pay_display_id, requestpay_display_id, k2_flag,
                k2_date_b, k2_date_e, unit);

            return count;
        }


        //维护页面使用
        //获取付款信息列表，通过项目ID和汇总单位的code
        public List<CostSys.Business.Entities.CONTRACT.PAYEntity2> GetPAYByOID_TZ(int obj_id, string unit)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // Filters only by obj_id and unit, with no number, status or date filters.
            DataTable dt = pAYDAL.GetPAYByOID_TZ(obj_id, unit);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PAYEntity2>(dt);
            }

            return null;
        }

        public List<CostSys.Business.Entities.CONTRACT.PAYEntity2> GetPAYByOCID(int obj_id, int contract_id)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // Both obj_id and contract_id go to the data layer as filters.
            DataTable dt = pAYDAL.GetPAYByOCID(obj_id,contract_id);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PAYEntity2>(dt);
            }

            return null;
        }



        /// <summary>
        /// 根据请款单ID获取付款申请信息
        /// </summary>
        /// <param name="request_id">请款单ID</param>
        /// <returns>付款申请列表</returns>
        public List<CostSys.Business.Entities.CONTRACT.PAYEntity2> GetPAYByRequestID(int request_id)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            DataTable dt = pAYDAL.GetPAYByRequestID(request_id);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PAYEntity2>(dt);
            }

            return null;
        
        }


        /// <summary>
        /// 按照付款ID和申请付款单ID得到 相同申请付款单下所有付款累计支付金额
        /// </summary>
        /// <param name="rid">申请付款单ID</param>
        /// <param name="pay_id">付款单ID</param>
        /// <returns></returns>
        public double GetPAYSUMByRID(int rid, int pay_id)
        {
            // A pure pass-through: the total, and whether pay_id itself is counted in it, is
            // decided entirely by the data layer's query.
            return new PAYDAL().GetPAYSUMByRID(rid, pay_id);

        }


        /// <summary>
        /// 获取待抵扣合同数据 页面数据展示
        /// </summary>
        public List<CostSys.Business.Entities.CONTRACT.HTDKEntity> GetDKHTList(string code,string name)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // code and name are passed on unchanged and rows are converted into HTDKEntity; a null
            // table gives null.
            DataTable dt = pAYDAL.GetDKHTList(code,name);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.HTDKEntity>(dt);
            }

            return null;

        }

        /// <summary>
        /// 获得可借款登记的借款申请单列表，其中每一项存在多条付款借款申请单用分号分割，根据OBJ_ID来获取 
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <returns></returns>
        public List<CostSys.Business.Entities.CONTRACT.FKEntity> GetFKByOID(int obj_id)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            DataTable dt = pAYDAL.getFKByOID(obj_id);

            if (dt != null)
            {

                // Rows become FKEntity exactly as returned; any values joined with semicolons stay
                // joined, because nothing here splits them.
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.FKEntity>(dt);
            }

            return null;


        }

        

        /// <summary>
        /// 根据ID查询付款业务工作流执行记录
        /// </summary>
        public DataTable GetPAY_ECByID(int id)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();
            // The raw DataTable is returned with no null check or conversion, so callers see
            // columns named as the data layer names them.
            return pAYDAL.GetPAY_ECByID(id);
        }
        /// <summary>
        /// 根据ID查询下票申请业务工作流执行记录
        /// </summary>
        public DataTable GetPAYBILL_ECByID(int id)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();
            // Same raw pass-through as GetPAY_ECByID, using the bill-side query.
            return pAYDAL.GetPAYBILL_ECByID(id);
        }
        #endregion


        #region 结算支付相关
        /// <summary>
        /// 获得已完成流程的对应类型的资金支付列表
        /// </summary>
        public List<CostSys.Business.Entities.CONTRACT.PAYEntity> GetPayListByTypeId(int typeId)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // Typed records are mapped one at a time as in GetAllPAYList, so each returned payment
            // also costs one user read.
            IList<CostSys.DataAccess.Entities.CONTRACT.PAY> pAYList = pAYDAL.GetPayListByTypeId(typeId);


            if (pAYList != null)
            {
                return pAYList.Select(t => DataAccessToBussiness(t)).ToList<CostSys.Business.Entities.CONTRACT.PAYEntity>();

            }
            return null;
        }
        #endregion

        #region  维护方法    
        /// <summary>
        /// Saves one payment along with its bill list and purchase list, and returns only the
        /// create or update result of the main record; the results for bills and purchases are not
        /// included in it.
        /// </summary>
        public int UpdatePAY(CostSys.Business.Entities.CONTRACT.PAYEntity payEntity, List<CostSys.Business.Entities.CONTRACT.PAY_BILLEntity> pay_billList,List<CostSys.Business.Entities.CONTRACT.PURCHASEEntity> cgddLst)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL payDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();
            CostSys.Common.DAL.CONTRACT.PAY_BILLDAL pay_billDAL = new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL();
            CostSys.Common.BLL.CONTRACT.PAY_BILLBLL pay_billBLL = new CostSys.Common.BLL.CONTRACT.PAY_BILLBLL();

            int ret = 0;//主记录处理结果
            int itemRet = 0;//子项处理结果
            int payId = 0;

            // A zero PAY_ID marks a new payment: the key is taken from the sequence before the
            // insert, so the bills and purchase links below can be given it.
            if (payEntity.PAY_ID == 0)
            {
                payEntity.PAY_ID = new CostSys.Common.DAL.CONTRACT.PAYDAL().GetSequence();
                payId = payEntity.PAY_ID; 
                ret = payDAL.CreatePAY(BussinessToDataAccess(payEntity));
            }
            else
            {
                payId = payEntity.PAY_ID;
                // For an existing payment the row is updated, then the bills matched by this
                // payment's id are removed, before the incoming list is written.
                ret = payDAL.UpdatePAY(BussinessToDataAccess(payEntity));
                // 删除与之相关的票据
                pay_billDAL.RemovePAY_BILLByRID(payEntity.PAY_ID);


              
            }

            // A null or empty bill list writes no bills, so after an update the payment keeps none
            // of the removed ones.
            if (pay_billList != null )
            {
                if (pay_billList.Count > 0)
                {
                   
                        foreach (CostSys.Business.Entities.CONTRACT.PAY_BILLEntity item in pay_billList)
                        {
                            // A non-zero GLIDE_NO marks an existing bill: UpdateePAY_BILLByGN runs
                            // on it first and its PAY_ID stays as sent; a zero GLIDE_NO is a new
                            // bill and gets this payment's id, so its insert links to the payment.
                            if (item.GLIDE_NO != 0)
                            {
                                pay_billDAL.UpdateePAY_BILLByGN(item.GLIDE_NO);
                            }
                            else
                            {
                                item.PAY_ID = payId;

                            }
                            // UpdatePAY_BILL inserts with a new sequence key when GLIDE_NO is zero
                            // and updates otherwise; the key it used is returned through itemRet.
                            pay_billBLL.UpdatePAY_BILL(item, ref itemRet);

                        }
                    

                }


            }


            //更新采购
            new CGDDBLL().RemoveCGDD_PAY(payId);
            // Purchase links for this payment have just been removed, so every save rewrites them
            // from cgddLst, and a null or empty list leaves the payment with none.
            if (cgddLst != null && cgddLst.Count > 0)
            {
                foreach(var cl in cgddLst)
                {
                    // Each purchase gets this payment's id and request id before its link row is
                    // created.
                    cl.PAY_ID = payId;
                    cl.REQUESTPAY_ID = payEntity.REQUESTPAY_ID;
                    new CGDDBLL().CreateCGDD_PAY(cl);

                    // The paid total grows by this payment's amount, e.g. DDYFJE 1000 with
                    // DDBCFKJE 200 becomes 1200; RemovePAY subtracts the same field to undo it.
                    cl.DDYFJE = cl.DDYFJE + cl.DDBCFKJE;
                    new CGDDBLL().UpdateCGDD(cl);
                }
            }

            return ret;
        }

        //int ApprovalPAYByID(int id, string k2_flag, string k2_time)
        public int ApprovalPAYByID(int id, string k2_flag, string k2_time)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // Passes the approval flag and time to the data layer and returns its result
            // unchanged.
            return pAYDAL.ApprovalPAYByID(id, k2_flag, k2_time);
        }

        //int ApprovalPAYByID(int id, string k2_flag, string k2_time，string flowId)
        public int ApprovalPAYByID(int id, string k2_flag, string k2_time,string flowId)
        {
            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // Same as the three-argument overload, but also passes flowId on.
            return pAYDAL.ApprovalPAYByID(id, k2_flag, k2_time, flowId);
        }

       
        //int CreatePAY(PAYEntity payEntity)
        public int CreatePAY(CostSys.Business.Entities.CONTRACT.PAYEntity payEntity)
        {

            CostSys.Common.DAL.CONTRACT.PAYDAL pAYDAL = new CostSys.Common.DAL.CONTRACT.PAYDAL();

            // Any PAY_ID already set is replaced with a fresh sequence value, so this always
            // inserts a new row; unlike UpdatePAY, it leaves bills and purchase links alone.
            payEntity.PAY_ID = new CostSys.Common.DAL.CONTRACT.PAYDAL().GetSequence();
            return pAYDAL.CreatePAY(BussinessToDataAccess(payEntity));
        }




        /// <summary>
        /// 删除付款信息
        /// </summary>
        /// <param name="pay_idList">付款ID数组</param>
        /// <returns>处理结果</returns>
        public int RemovePAY(List<string> pay_idList)
        {
            PAY_BILLBLL pay_billBLL = new PAY_BILLBLL();

            // A null list throws at the foreach; an empty one skips the loop and still calls the
            // data layer's RemovePAY with the empty list.
            foreach (string pay_id in pay_idList)
            {
                // int.Parse throws FormatException on a non-numeric id; if that happens partway
                // through the list, earlier ids already have their bills removed and purchase
                // totals reduced, while no payment row has been deleted yet.
                pay_billBLL.RemovePAY_BILLByRid(int.Parse(pay_id));


                //删除已付金额
               
                List<PURCHASEEntity> cgddyFuk = new CGDDBLL().GetCGDDListByPayid(pay_id);
 
                foreach(var cl in cgddyFuk)
                {
                    // Undoes the addition made in UpdatePAY, e.g. 1200 minus 200 gives back 1000,
                    // and each purchase is saved at once.
                    cl.DDYFJE = cl.DDYFJE - cl.DDBCFKJE;
                    new CGDDBLL().UpdateCGDD(cl);
                }
                
            }

            // Payment rows are deleted last, in one data-layer call covering the whole list.
            return new CostSys.Common.DAL.CONTRACT.PAYDAL().RemovePAY(pay_idList);
        }
        #endregion

        #region  专用转换方法
        /// <summary>
        /// Copies the record field for field into a business entity and also fills OPER_NAME by
        /// reading the user with OPER_ID and taking its LOGIN_NAME, which is one extra read for
        /// each call.
        /// </summary>
        private CostSys.Business.Entities.CONTRACT.PAYEntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.PAY pay)
        {
            CostSys.Business.Entities.CONTRACT.PAYEntity entity = new CostSys.Business.Entities.CONTRACT.PAYEntity
            {
                PAY_ID = pay.PAY_ID,
                PAY_DISPLAY_ID = pay.PAY_DISPLAY_ID,
                OBJ_ID = pay.OBJ_ID,
                COMPANY_ID = pay.COMPANY_ID,
                URGENT_FLAG = pay.URGENT_FLAG,
                CONTRACT_REQUEST_FLAG = pay.CONTRACT_REQUEST_FLAG,
                REQUESTPAY_ID = pay.REQUESTPAY_ID,


                ERP_FLAG = pay.ERP_FLAG,
                PARTNER_UNIT = pay.PARTNER_UNIT,

                BANK_ACCOUNT = pay.BANK_ACCOUNT,
                PARTNER_CARD_NO = pay.PARTNER_CARD_NO,
                FUND_TYPE = pay.FUND_TYPE,
                INOUT_ACCOUNT = pay.INOUT_ACCOUNT,
                REMARK = pay.REMARK,
                OPER_ID = pay.OPER_ID,
                OPER_TIME = pay.OPER_TIME,

                PAY_SUM = pay.PAY_SUM,
                K2_FLAG = pay.K2_FLAG,
                K2_TIME = pay.K2_TIME,
                OPER_NAME = new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(pay.OPER_ID).LOGIN_NAME,

                HS_TYPE = pay.HS_TYPE,

                HS_NAME = pay.HS_NAME,
                JS_TYPE = pay.JS_TYPE,
                INOUT_NAME = pay.INOUT_NAME,
                PARTNER_UNIT_CODE = pay.PARTNER_UNIT_CODE,
                DEPTCODE = pay.DEPTCODE,
                CONTRACTCODE = pay.CONTRACTCODE,
                DK_BANK_ACCOUNT = pay.DK_BANK_ACCOUNT,
                DK_PARTNER_CARD_NO = pay.DK_PARTNER_CARD_NO,
                DK_PARTNER_UNIT = pay.DK_PARTNER_UNIT,
                TAXRATE = pay.TAXRATE,
                TAXAMOUNT = pay.TAXAMOUNT,

                PAYMENT_TYPE_ID = pay.PAYMENT_TYPE_ID
           

            };
            return entity;
           
        }







        /// <summary>
        /// Copies the same fields in the other direction; OPER_NAME, which is looked up on read, is
        /// not copied back, so a field added to the entity must be added to both converters to
        /// survive a round trip.
        /// </summary>
        private CostSys.DataAccess.Entities.CONTRACT.PAY BussinessToDataAccess(CostSys.Business.Entities.CONTRACT.PAYEntity entity)
        {
            CostSys.DataAccess.Entities.CONTRACT.PAY rolePer = new CostSys.DataAccess.Entities.CONTRACT.PAY
            {
                PAY_ID = entity.PAY_ID,
                PAY_DISPLAY_ID = entity.PAY_DISPLAY_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID,
                URGENT_FLAG = entity.URGENT_FLAG,
                CONTRACT_REQUEST_FLAG = entity.CONTRACT_REQUEST_FLAG,
                REQUESTPAY_ID = entity.REQUESTPAY_ID,


                ERP_FLAG = entity.ERP_FLAG,
                PARTNER_UNIT = entity.PARTNER_UNIT,

                BANK_ACCOUNT = entity.BANK_ACCOUNT,
                PARTNER_CARD_NO = entity.PARTNER_CARD_NO,
                FUND_TYPE = entity.FUND_TYPE,
                INOUT_ACCOUNT = entity.INOUT_ACCOUNT,
                REMARK = entity.REMARK,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,

                PAY_SUM = entity.PAY_SUM,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                HS_TYPE = entity.HS_TYPE,

                HS_NAME = entity.HS_NAME,
                JS_TYPE = entity.JS_TYPE,
                INOUT_NAME = entity.INOUT_NAME,

                PARTNER_UNIT_CODE = entity.PARTNER_UNIT_CODE,
                DEPTCODE = entity.DEPTCODE,
                CONTRACTCODE = entity.CONTRACTCODE,

                DK_BANK_ACCOUNT = entity.DK_BANK_ACCOUNT,
                DK_PARTNER_CARD_NO = entity.DK_PARTNER_CARD_NO,
                DK_PARTNER_UNIT = entity.DK_PARTNER_UNIT,
                TAXRATE = entity.TAXRATE,
                TAXAMOUNT = entity.TAXAMOUNT,
                PAYMENT_TYPE_ID = entity.PAYMENT_TYPE_ID
        



            };
            return rolePer;
            
            
            
        }
        #endregion
    }
}
