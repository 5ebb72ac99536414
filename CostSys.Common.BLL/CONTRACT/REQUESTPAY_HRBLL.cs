/*
 * Business logic for HR-type payment requests and their detail rows. Each call goes to a newly
 * created REQUESTPAY_HRDAL, and DataTable results are turned into entity lists through
 * CommonFunction.DataTableToEntity. When the DAL returns no table, the methods pass null through.
 * Saving a request header also rebuilds its detail rows from the HR contract detail list found by
 * the header's CONTRACT_ID. CreateXZInfo works the other way: for each qualifying detail row of a
 * request, it creates a contract and then a payment request in the general contract modules, and
 * binds both new IDs back to the HR rows. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.BLL.CONTRACT
{
    public class REQUESTPAY_HRBLL
    {
        /// <summary>
        /// Lists HR payment requests filtered by object ID, contract name and contract display ID.
        /// How each filter matches is decided by the DAL query. Returns null, not an empty list,
        /// when the DAL hands back no table.
        /// </summary>
        public List<REQUESTPAY_HREntity> GetREQUESTPAY_HRListByParams(int obj_id, string contract_name,string contract_display_id)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            DataTable dt = dal.GetREQUESTPAY_HRListByParams(obj_id, contract_name, contract_display_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAY_HREntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Records a workflow result on one request. The flag and time strings go to the DAL
        /// unchanged, and the returned int is whatever the DAL reports.
        /// </summary>
        public int ApprovalREQUESTPAY_HRByID(int id, string k2_flag, string k2_time)
        {
            return new REQUESTPAY_HRDAL().ApprovalREQUESTPAY_HRByID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// Same as the three-argument overload, but flowId is passed on to the DAL as well.
        /// </summary>
        public int ApprovalREQUESTPAY_HRByID(int id, string k2_flag, string k2_time, string flowId)
        {
            return new REQUESTPAY_HRDAL().ApprovalREQUESTPAY_HRByID(id, k2_flag, k2_time,flowId);
        }
        /// <summary>
        /// Runs the DAL query twice. The first result only decides whether null is returned; the
        /// second result is the one converted, so the list reflects the second read.
        /// </summary>
        public List<REQUESTPAY_HREntity> GetREQUESTPAY_HRByID(int requestpay_id)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            if (dal.GetREQUESTPAY_HRByID(requestpay_id) != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAY_HREntity>(dal.GetREQUESTPAY_HRByID(requestpay_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the raw DataTable without conversion, so null or empty results are left to the
        /// caller.
        /// </summary>
        public DataTable GetREQUESTPAY_HRECByID(int requestpay_id)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            return dal.GetREQUESTPAY_HRECByID(requestpay_id);
        }

        /// <summary>
        /// Saves a request header, then replaces its detail rows with copies of the HR contract
        /// detail rows for Entity.CONTRACT_ID. A REQUESTPAY_ID of 0 means a new record: it gets the
        /// next sequence value and K2_FLAG "0" before insert. Any other ID updates the existing
        /// header and keeps the K2_FLAG the caller sent. The returned int is the DAL's create or
        /// update result, not a count of details.
        /// </summary>
        public int UpdateREQUESTPAY_HR(REQUESTPAY_HREntity Entity)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            if (Entity.REQUESTPAY_ID == 0)
            {
                // The ID is written onto Entity before the insert and before the copy loop,
                // because every copied detail row takes it as its REQUESTPAY_ID.
                Entity.REQUESTPAY_ID = new REQUESTPAY_HRDAL().GetSequence();
                Entity.K2_FLAG = "0";
                int id = dal.CreateREQUESTPAY_HR(BussinessToDataAccess(Entity));

                //拷贝付款明细
                List<DETAIL_HREntity> detailList = new INFO_HRBLL().GetDETAIL_HRListByID(Entity.CONTRACT_ID);
                // Each HR detail becomes one request detail. Partner unit, card number, account,
                // pay date and the HR detail ID are copied, and USABLE_SUM becomes REAL_SUM. The
                // remark gets a prefix marking it as synced from the salary contract. Operator and
                // time come from the header.
                foreach (DETAIL_HREntity d in detailList)
                {
                    REQUESTPAY_DETAIL_HREntity detail = new REQUESTPAY_DETAIL_HREntity();
                    // CreateREQUESTPAY_DETAIL_HR assigns its own REQUESTPAY_DETAIL_ID from
                    // INFO_HRDAL's detail sequence before inserting, so the stored ID is that
                    // value, not the one drawn here.
                    detail.REQUESTPAY_DETAIL_ID = dal.GetDETAILSequence();
                    detail.REQUESTPAY_ID = Entity.REQUESTPAY_ID;
                    detail.PARTNERB_UNIT = d.PARTNER_UNIT;
                    detail.PARTNERB_CARD_NO = d.PARTNER_CARD_NO;
                    detail.BANK_ACCOUNTB = d.BANK_ACCOUNT;
                    detail.REAL_SUM = d.USABLE_SUM;
                    detail.PAY_DATE = d.PAY_DATE;
                    detail.REMARK = "【同步于薪资合同】" + d.REMARK;
                    detail.OPER_ID = Entity.OPER_ID;
                    detail.OPER_TIME = Entity.OPER_TIME;
                    detail.DELETE_FLAG = "0";
                    detail.INFO_HR_DETAIL_ID = d.CONTRACT_DETAIL_ID;
                    CreateREQUESTPAY_DETAIL_HR(detail);
                }
                return id;
            }
            else
            {
                int id = dal.UpdateREQUESTPAY_HR(BussinessToDataAccess(Entity));
                // All existing details of this request are removed after the header update and
                // before the copy, so that saving the same request again does not add a second set
                // of copied rows.
                RemoveREQUESTPAY_DETAIL_HRByID(Entity.REQUESTPAY_ID);

                //拷贝付款明细
                List<DETAIL_HREntity> detailList = new INFO_HRBLL().GetDETAIL_HRListByID(Entity.CONTRACT_ID);
                foreach (DETAIL_HREntity d in detailList)
                {
                    REQUESTPAY_DETAIL_HREntity detail = new REQUESTPAY_DETAIL_HREntity();
                    detail.REQUESTPAY_DETAIL_ID = dal.GetDETAILSequence();
                    detail.REQUESTPAY_ID = Entity.REQUESTPAY_ID;
                    detail.PARTNERB_UNIT = d.PARTNER_UNIT;
                    detail.PARTNERB_CARD_NO = d.PARTNER_CARD_NO;
                    detail.BANK_ACCOUNTB = d.BANK_ACCOUNT;
                    detail.REAL_SUM = d.USABLE_SUM;
                    detail.PAY_DATE = d.PAY_DATE;
                    detail.REMARK = "【同步于薪资合同】" + d.REMARK;
                    detail.OPER_ID = Entity.OPER_ID;
                    detail.OPER_TIME = Entity.OPER_TIME;
                    detail.DELETE_FLAG = "0";
                    detail.INFO_HR_DETAIL_ID = d.CONTRACT_DETAIL_ID;
                    CreateREQUESTPAY_DETAIL_HR(detail);
                }
                return id;
            }
        }

        /// <summary>
        /// Always draws a new REQUESTPAY_ID, overwriting whatever the entity held, and inserts only
        /// the header. Unlike UpdateREQUESTPAY_HR, it neither sets K2_FLAG nor copies detail rows.
        /// </summary>
        public int CreateREQUESTPAY_HR(REQUESTPAY_HREntity infoEntity)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            infoEntity.REQUESTPAY_ID = new REQUESTPAY_HRDAL().GetSequence();
            return dal.CreateREQUESTPAY_HR(BussinessToDataAccess(infoEntity));
        }

        /// <summary>
        /// Removal by a list of request IDs; what removal means in storage is decided by the DAL.
        /// </summary>
        public int RemoveREQUESTPAY_HR(List<int> _idList)
        {
            return new REQUESTPAY_HRDAL().RemoveREQUESTPAY_HR(_idList);
        }

        public int RemoveREQUESTPAY_HR(int _id)
        {
            return new REQUESTPAY_HRDAL().RemoveREQUESTPAY_HR(_id);
        }

        /// <summary>
        /// Copies the storage record into a business entity field by field. Any field not listed
        /// here keeps the entity's default value, so a new column must be added here and in
        /// BussinessToDataAccess.
        /// </summary>
        private REQUESTPAY_HREntity DataAccessToBussiness(REQUESTPAY_HR info)
        {
            REQUESTPAY_HREntity entity = new REQUESTPAY_HREntity()
            {

                REQUESTPAY_ID = info.REQUESTPAY_ID,
                REQUESTPAY_DISPLAY_ID = info.REQUESTPAY_DISPLAY_ID,
                OBJ_ID = info.OBJ_ID,
                COMPANY_ID = info.COMPANY_ID,
                CONTRACT_ID = info.CONTRACT_ID,
                NO_CONTRACT_FLAG = info.NO_CONTRACT_FLAG,
                REQUESTPAY_TYPE = info.REQUESTPAY_TYPE,
                SUBITEM = info.SUBITEM,
                SUPPLY_SAP_ID = info.SUPPLY_SAP_ID,

                HS_TYPE = info.HS_TYPE,
                HS_NAME = info.HS_NAME,
                SZ_TYPE = info.SZ_TYPE,
                SZ_NAME = info.SZ_NAME,

                PAYMENT_TYPE = info.PAYMENT_TYPE,
                PARTNER_UNIT = info.PARTNER_UNIT,
                REAL_SUM = info.REAL_SUM,
                REMARK = info.REMARK,
                K2_FLAG = info.K2_FLAG,
                K2_TIME = info.K2_TIME,
                OPER_ID = info.OPER_ID,
                OPER_TIME = info.OPER_TIME,
                DELETE_FLAG = info.DELETE_FLAG,
                JBLX = info.JBLX

            };
            return entity;
        }

        /// <summary>
        /// Reverse of DataAccessToBussiness, and it is used for every header insert and update in
        /// this class. Only the fields listed here reach the DAL.
        /// </summary>
        private REQUESTPAY_HR BussinessToDataAccess(REQUESTPAY_HREntity entity)
        {
            REQUESTPAY_HR info = new REQUESTPAY_HR()
            {
                REQUESTPAY_ID = entity.REQUESTPAY_ID,
                REQUESTPAY_DISPLAY_ID = entity.REQUESTPAY_DISPLAY_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
                NO_CONTRACT_FLAG = entity.NO_CONTRACT_FLAG,
                REQUESTPAY_TYPE = entity.REQUESTPAY_TYPE,
                SUBITEM = entity.SUBITEM,
                SUPPLY_SAP_ID = entity.SUPPLY_SAP_ID,

                HS_TYPE = entity.HS_TYPE,
                HS_NAME = entity.HS_NAME,
                SZ_TYPE = entity.SZ_TYPE,
                SZ_NAME = entity.SZ_NAME,
                PAYMENT_TYPE = entity.PAYMENT_TYPE,
                PARTNER_UNIT = entity.PARTNER_UNIT,
                REAL_SUM = entity.REAL_SUM,
                REMARK = entity.REMARK,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                DELETE_FLAG = entity.DELETE_FLAG,
                JBLX = entity.JBLX
            };
            return info;
        }


        /// <summary>
        /// Detail rows of one request as entities, or null when the DAL returns no table.
        /// </summary>
        public List<REQUESTPAY_DETAIL_HREntity> GetREQUESTPAY_DETAIL_HRListByID(int requestpay_id)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            DataTable dt = dal.GetREQUESTPAY_DETAIL_HRListByParams(requestpay_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAY_DETAIL_HREntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same detail query target as above, but the DataTable is returned unconverted.
        /// </summary>
        public DataTable GetREQUESTPAY_DETAIL_HRECListByID(int requestpay_id)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            return dal.GetREQUESTPAY_DETAIL_HRECListByParams(requestpay_id);
        }

        /// <summary>
        /// Reads the request's detail rows in the QK_DETAIL_HREntity shape. This shape carries the
        /// HT_-prefixed contract fields, the contract dates and the payment fields that
        /// CreateXZInfo copies.
        /// </summary>
        public List<QK_DETAIL_HREntity> GetREQUESTPAY_DETAIL_HRListByQKID(int requestpay_id)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            DataTable dt = dal.GetREQUESTPAY_DETAIL_HRListByQKID(requestpay_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<QK_DETAIL_HREntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Saves one detail row. An ID of 0 inserts with an ID from REQUESTPAY_HRDAL's detail
        /// sequence; any other ID updates that row.
        /// </summary>
        public int UpdateREQUESTPAY_DETAIL_HR(REQUESTPAY_DETAIL_HREntity Entity)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            if (Entity.REQUESTPAY_DETAIL_ID == 0)
            {
                Entity.REQUESTPAY_DETAIL_ID = new REQUESTPAY_HRDAL().GetDETAILSequence();
                return dal.CreateREQUESTPAY_DETAIL_HR(BussinessToDataAccess_DETAIL(Entity));
            }
            else
            {
                return dal.UpdateREQUESTPAY_DETAIL_HR(BussinessToDataAccess_DETAIL(Entity));
            }
        }

        /// <summary>
        /// Stores contract_requestpay_id against one detail row. CreateXZInfo uses this to link
        /// each detail to the general payment request it created.
        /// </summary>
        public int UpdateBindRequestPay(int requestpay_detail_id, int contract_requestpay_id)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            return dal.UpdateBindRequestPay(requestpay_detail_id, contract_requestpay_id);
        }

        /// <summary>
        /// Always replaces Entity.REQUESTPAY_DETAIL_ID with the next value from INFO_HRDAL's detail
        /// sequence, not the REQUESTPAY_HRDAL sequence used by UpdateREQUESTPAY_DETAIL_HR, then
        /// inserts.
        /// </summary>
        public int CreateREQUESTPAY_DETAIL_HR(REQUESTPAY_DETAIL_HREntity Entity)
        {
            REQUESTPAY_HRDAL dal = new REQUESTPAY_HRDAL();
            Entity.REQUESTPAY_DETAIL_ID = new INFO_HRDAL().GetDETAILSequence();
            return dal.CreateREQUESTPAY_DETAIL_HR(BussinessToDataAccess_DETAIL(Entity));
        }
        public int RemoveREQUESTPAY_DETAIL_HR(List<int> detail_idList)
        {
            return new REQUESTPAY_HRDAL().RemoveREQUESTPAY_DETAIL_HR(detail_idList);
        }
        /// <summary>
        /// Removes one detail row by its detail ID.
        /// </summary>
        public int RemoveREQUESTPAY_DETAIL_HR(int detail_idList)
        {
            return new REQUESTPAY_HRDAL().RemoveREQUESTPAY_DETAIL_HR(detail_idList);
        }
        /// <summary>
        /// Takes a REQUESTPAY_ID, not a detail ID. UpdateREQUESTPAY_HR calls it to clear a
        /// request's details before re-copying them.
        /// </summary>
        public int RemoveREQUESTPAY_DETAIL_HRByID(int requestpay_id)
        {
            return new REQUESTPAY_HRDAL().RemoveREQUESTPAY_DETAIL_HRByID(requestpay_id);
        }


        /// <summary>
        /// Copies a stored detail into a business entity field by field, including the
        /// CONTRACT_REQUESTPAY_ID link written by UpdateBindRequestPay.
        /// </summary>
        private REQUESTPAY_DETAIL_HREntity DataAccessToBussiness_DETAIL(REQUESTPAY_DETAIL_HR info)
        {
            REQUESTPAY_DETAIL_HREntity entity = new REQUESTPAY_DETAIL_HREntity()
            {

                REQUESTPAY_DETAIL_ID = info.REQUESTPAY_DETAIL_ID,
                REQUESTPAY_ID = info.REQUESTPAY_ID,
                PARTNERB_UNIT = info.PARTNERB_UNIT,
                PARTNERB_CARD_NO = info.PARTNERB_CARD_NO,
                BANK_ACCOUNTB = info.BANK_ACCOUNTB,
                REAL_SUM = info.REAL_SUM,
                REMARK = info.REMARK,
                OPER_ID = info.OPER_ID,
                OPER_TIME = info.OPER_TIME,
                DELETE_FLAG = info.DELETE_FLAG,
                PAY_DATE = info.PAY_DATE,
                INFO_HR_DETAIL_ID = info.INFO_HR_DETAIL_ID,
                CONTRACT_REQUESTPAY_ID = info.CONTRACT_REQUESTPAY_ID

            };
            return entity;
        }

        /// <summary>
        /// Reverse of DataAccessToBussiness_DETAIL, used by every detail insert and update here.
        /// Fields not listed are not passed to the DAL.
        /// </summary>
        private REQUESTPAY_DETAIL_HR BussinessToDataAccess_DETAIL(REQUESTPAY_DETAIL_HREntity entity)
        {
            REQUESTPAY_DETAIL_HR info = new REQUESTPAY_DETAIL_HR()
            {
                REQUESTPAY_DETAIL_ID = entity.REQUESTPAY_DETAIL_ID,
                REQUESTPAY_ID = entity.REQUESTPAY_ID,
                PARTNERB_UNIT = entity.PARTNERB_UNIT,
                PARTNERB_CARD_NO = entity.PARTNERB_CARD_NO,
                BANK_ACCOUNTB = entity.BANK_ACCOUNTB,
                REAL_SUM = entity.REAL_SUM,
                REMARK = entity.REMARK,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                DELETE_FLAG = entity.DELETE_FLAG,
                PAY_DATE = entity.PAY_DATE,
                INFO_HR_DETAIL_ID = entity.INFO_HR_DETAIL_ID,
                CONTRACT_REQUESTPAY_ID = entity.CONTRACT_REQUESTPAY_ID
            };
            return info;
        }

        /// <summary>
        /// For each detail row of the request, creates a contract with NO_CONTRACT_FLAG "1" and
        /// K2_FLAG "2" and binds it to the HR contract detail. It then creates a payment request
        /// against that contract and binds it to the request detail. Rows without an
        /// HT_PARTNER_UNIT are skipped and get neither record.
        /// </summary>
        public void CreateXZInfo(int requestpay_id)
        {
            INFO_HRBLL info_hrBLL = new INFO_HRBLL();
            List<QK_DETAIL_HREntity> qk_detaillist = GetREQUESTPAY_DETAIL_HRListByQKID(requestpay_id);
            foreach (QK_DETAIL_HREntity d in qk_detaillist)
            {
                if (string.IsNullOrEmpty(d.HT_PARTNER_UNIT))
                {
                    continue;
                }
                //合同处理
                INFOEntity entity = new INFOEntity();
                // CONTRACT_DATE is parsed through getUserDateTime and Convert.ToDateTime for each
                // part. Month.ToString has no leading zero, so month 5 gives a contract name
                // ending in "5月", not "05月".
                string year = Convert.ToDateTime(CommonFunction.getUserDateTime(d.CONTRACT_DATE)).Year.ToString();
                string month = Convert.ToDateTime(CommonFunction.getUserDateTime(d.CONTRACT_DATE)).Month.ToString();
                int contract_id = 0;
                entity.CONTRACT_ID = 0;
                entity.CONTRACT_DISPLAY_ID = "";
                entity.OBJ_ID = d.HT_OBJ_ID;
                entity.COMPANY_ID = d.HT_COMPANY_ID;
                entity.CONTRACT_NAME = "薪资统一请款合同" + year + "年" + month + "月";
                entity.CONTRACT_TYPE = d.CONTRACT_TYPE;
                entity.PARTNERB_UNIT = d.HT_PARTNER_UNIT;
                entity.PARTNERB_PERSON = d.HT_PARTNER_PERSON;
                entity.ISMAIN = "0";
                entity.MAIN_CONTRACT_ID = 0;
                entity.NO_CONTRACT_FLAG = "1";
                // The contract amount and the usable amount both take the HR row's USABLE_SUM,
                // while the payment request below uses REAL_SUM.
                entity.CONTRACT_SUM = d.USABLE_SUM;
                entity.NOCOST_SUM = 0;
                entity.SUPPLY_SUM = 0;
                entity.USABLE_SUM = d.USABLE_SUM;
                entity.CONTRACT_DATE = d.CONTRACT_DATE;
                entity.K2_FLAG = "2";
                // The "yyy" format gives the year with at least three digits, so a four-digit year
                // yields a 14-digit stamp. Each DateTime.Now call is separate, so K2_TIME and
                // OPER_TIME can differ by a tick.
                entity.K2_TIME = DateTime.Now.ToString("yyyMMddHHmmss");
                entity.REMARK = d.HT_REMARK;
                entity.OPER_ID = d.HT_OPER_ID;
                entity.OPER_TIME = DateTime.Now.ToString("yyyMMddHHmmss");
                entity.PARTNERA_UNIT = d.HT_PARTNERB_UNIT;
                entity.CONTRACT_SUB_TYPE = d.CONTRACT_SUB_TYPE;
                entity.PLAN_PAYFEE_DATE = d.PAY_DATE;
                entity.MID_ACCOUNT_ID = 0;
                entity.GH_FLAG = "3";//HR传来的合同
                entity.CROSS_FLAG = "0";
                entity.EXECUTE_FLAG = "0";
                entity.PARTNERB_CARD_NO = d.HT_PARTNER_CARD_NO;
                entity.CONTRACT_PAGES = 0;
                entity.BANK_ACCOUNTB = d.HT_BANK_ACCOUNT;
                entity.NOPAY_FLAG = "0";
                entity.EFT_FLAG = "0";
                entity.REFUND_FLAG = "0";
                entity.CREATE_K2_FLAG = "0";
                entity.PAYMENT_TYPE = "0";


                // contract_id comes back only through the ref argument. This call must stay before
                // UpdateBindCONTRACT and before infoEntity.CONTRACT_ID is set, or both would
                // receive 0.
                new INFOBLL().CreateINFO(entity, ref contract_id);

                //更新此合同头表ID
                info_hrBLL.UpdateBindCONTRACT(d.CONTRACT_DETAIL_ID, contract_id);

                //请款处理
                int id = 0;
                // The request, real and apply sums all take d.REAL_SUM. Withholding, production
                // value and running totals start at 0, and K2_FLAG "2" is set as for the contract.
                REQUESTPAYEntity infoEntity = new REQUESTPAYEntity();

                infoEntity.REQUESTPAY_ID = 0;
                infoEntity.REQUESTPAY_DISPLAY_ID = "";
                infoEntity.OBJ_ID = d.HT_OBJ_ID;
                infoEntity.COMPANY_ID = d.HT_COMPANY_ID;
                infoEntity.CONTRACT_ID = contract_id;
                infoEntity.NO_CONTRACT_FLAG = "1";
                infoEntity.REQUESTPAY_TYPE = d.REQUESTPAY_TYPE;
                infoEntity.SUBITEM = d.SUBITEM;
                infoEntity.PRODUCTION_VALUE = 0;
                infoEntity.WITHHOLD_FLAG = "0";
                infoEntity.REQUESTPAY_SUM = d.REAL_SUM;
                infoEntity.WITHHOLD_SUM = 0;
                infoEntity.REAL_SUM = d.REAL_SUM;
                infoEntity.REMARK = d.REMARK;
                infoEntity.K2_FLAG = "2";
                infoEntity.K2_TIME = DateTime.Now.ToString("yyyMMddHHmmss"); ;
                infoEntity.OPER_ID = d.OPER_ID;
                infoEntity.OPER_TIME = DateTime.Now.ToString("yyyMMddHHmmss"); ;
                infoEntity.APPLY_SUM = d.REAL_SUM;
                infoEntity.PARTNERB_UNIT = d.PARTNERB_UNIT;
                infoEntity.BANK_ACCOUNTB = d.BANK_ACCOUNTB;
                infoEntity.PARTNERB_CARD_NO = d.PARTNERB_CARD_NO;
                infoEntity.WEEKPLAN_FLAG = "0";
                infoEntity.TOTAL_PRODUCTION_VALUE = 0;
                infoEntity.TOTAL_REAL_SUM = 0;
                infoEntity.TOTAL_WITHHOLD_SUM = 0;
                infoEntity.TOTAL_PAY_SUM = 0;
                infoEntity.PERSON_FLAG = "0";
                infoEntity.HS_TYPE = d.HS_TYPE;
                infoEntity.SZ_TYPE = d.SZ_TYPE;
                infoEntity.HS_NAME = d.HS_NAME;
                infoEntity.SZ_NAME = d.SZ_NAME;

                // Maps the HR payment-type text to a code: transfer (转账) to "0", withholding (代扣)
                // to "1", cheque (支票) to "2", cash (现金) to "3". For the last three, the account
                // and card number are overwritten with that same text. Any other text, including
                // null, falls to "0" and keeps the row's bank details.
                switch (d.PAYMENT_TYPE)
                {
                    case "转账":
                        infoEntity.PAYMENT_TYPE = "0";
                        break;
                    case "代扣":
                        infoEntity.PAYMENT_TYPE = "1";
                        infoEntity.BANK_ACCOUNTB = "代扣";
                        infoEntity.PARTNERB_CARD_NO = "代扣";
                        break;
                    case "支票":
                        infoEntity.PAYMENT_TYPE = "2";
                        infoEntity.BANK_ACCOUNTB = "支票";
                        infoEntity.PARTNERB_CARD_NO = "支票";
                        break;
                    case "现金":
                        infoEntity.PAYMENT_TYPE = "3";
                        infoEntity.BANK_ACCOUNTB = "现金";
                        infoEntity.PARTNERB_CARD_NO = "现金";
                        break;
                    default:
                        infoEntity.PAYMENT_TYPE = "0";
                        break;
                }

                infoEntity.APPROVED_PAYABLE_SUM = 0;
                infoEntity.SUPPLY_SAP_ID = d.SUPPLY_SAP_ID;




                // id comes back through the ref argument and is then passed to
                // UpdateBindRequestPay as contract_requestpay_id for this detail row.
                new REQUESTPAYBLL().CreateREQUESTPAY(infoEntity, ref id);

                //更新关系表
                UpdateBindRequestPay(d.REQUESTPAY_DETAIL_ID, id);
            }

        }
    }
}
