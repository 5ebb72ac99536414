/*
 * Business-layer access to header records (INFO_HR) and their detail rows (DETAIL_HR), built on
 * INFO_HRDAL. Reads turn the DAL's DataTable into entity lists with
 * CommonFunction.DataTableToEntity, and return null rather than an empty list when the DAL gives
 * no table. Saves treat an ID of 0 as a new record: they take a key from the DAL sequence and
 * insert, and otherwise they update. Inserting a header through UpdateINFO_HR also creates one
 * detail row for each record GetV_HR_XZHJ returns for the contract's year and month and the
 * company's MANAGEMENTSYSTEM. Every method creates its own DAL instance, so no state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.BLL.BAS;

namespace CostSys.Common.BLL.CONTRACT
{
    public class INFO_HRBLL
    {

        /// <summary>
        /// Passes every filter unchanged to the DAL and returns null, not an empty list, when no
        /// table comes back.
        /// </summary>
        public List<INFO_HREntity> GetINFO_HRListByParams(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type)
        {
            INFO_HRDAL dal = new INFO_HRDAL();
            System.Data.DataTable dt = dal.GetINFO_HRListByParams(obj_id, contract_name, contract_display_id, contract_type, contract_sub_type);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<INFO_HREntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Passes the ID, flag and time unchanged to the DAL and returns its integer result.
        /// </summary>
        public int ApprovalINFO_HRByID(int id, string k2_flag, string k2_time)
        {
            return new INFO_HRDAL().ApprovalINFO_HRByID(id, k2_flag, k2_time);
        }

        public List<INFO_HREntity> GetINFO_HRByID(int contract_id)
        {
            INFO_HRDAL dal = new INFO_HRDAL();
            // The DAL query runs twice, once for the null test and again for the conversion, so
            // each call costs two round trips.
            if (dal.GetINFO_HRByID(contract_id) != null)
            {
                return CommonFunction.DataTableToEntity<INFO_HREntity>(dal.GetINFO_HRByID(contract_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据合同项目编码获取合同列表
        /// </summary>
        /// <param name="obj_id">合同项目编码</param>
        /// <returns></returns>
        public List<INFO_HREntity> GetINFO_HRByOBJ(int obj_id)
        {
            // Follows the same pattern as GetINFO_HRByID: one query for the null test and a second
            // one for the conversion.
            INFO_HRDAL dal = new INFO_HRDAL();
            if (dal.GetINFO_HRByOBJ(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<INFO_HREntity>(dal.GetINFO_HRByOBJ(obj_id));
            }
            else
            {
                return null;
            }
        }
        public int UpdateINFO_HR(INFO_HREntity infoEntity)
        {
            INFO_HRDAL dal = new INFO_HRDAL();
            // A CONTRACT_ID of 0 marks a new header and any other value is updated in place, so a
            // caller must leave the ID at 0 to create a record.
            if (infoEntity.CONTRACT_ID == 0)
            {
                // The new key is written into the caller's entity before the insert, so the caller
                // sees it and every detail row built below can reference it.
                infoEntity.CONTRACT_ID = new INFO_HRDAL().GetSequence();
                int intRlst=dal.CreateINFO_HR(BussinessToDataAccess(infoEntity));

                #region 生成分包单位的合同
                // The company is looked up only to get MANAGEMENTSYSTEM, which selects the records
                // the detail rows are built from.
                COMPANYEntity entity = new COMPANYBLL().GetCOMPANYByID(infoEntity.COMPANY_ID);
                // The first four characters of CONTRACT_DATE become cyear and the next two become
                // cperiod, so a value shorter than six characters makes Substring throw
                // ArgumentOutOfRangeException after the header has already been inserted.
                string cyear = infoEntity.CONTRACT_DATE.Substring(0, 4);
                string cperiod = infoEntity.CONTRACT_DATE.Substring(4, 2);
                List<XZHJEntity> list = this.GetV_HR_XZHJ(cyear, cperiod, entity.MANAGEMENTSYSTEM);
                

                // Builds one detail row per returned record, with the record's CORPNAME as
                // PARTNERB_UNIT and F_3 as USABLE_SUM.
                foreach (XZHJEntity xzhj in list)
                {
                    DETAIL_HREntity detailEntity = new DETAIL_HREntity();
                    detailEntity.PARTNERB_UNIT=xzhj.CORPNAME;
                    detailEntity.USABLE_SUM=xzhj.F_3;
                    detailEntity.CONTRACT_ID=infoEntity.CONTRACT_ID;
                    // A null or empty OBJ_ID or COMPANY_ID becomes 0, and non-numeric text makes
                    // Convert.ToInt32 throw FormatException.
                    detailEntity.OBJ_ID = string.IsNullOrEmpty(xzhj.OBJ_ID) ? 0 : Convert.ToInt32(xzhj.OBJ_ID);
                    detailEntity.COMPANY_ID = string.IsNullOrEmpty(xzhj.COMPANY_ID) ? 0 : Convert.ToInt32(xzhj.COMPANY_ID);
                    detailEntity.CONTRACT_DATE = infoEntity.CONTRACT_DATE;
                    detailEntity.OPER_ID = infoEntity.OPER_ID;
                    detailEntity.OPER_TIME = infoEntity.OPER_TIME;
                    // CreateDETAIL_HR gives each row its own sequence key, so rows for the same
                    // header get different CONTRACT_DETAIL_ID values.
                    this.CreateDETAIL_HR(detailEntity);
                }
                #endregion

                // Returns only the header insert's result, so the outcome of the detail inserts
                // does not show up in it.
                return intRlst;
            }
            else
            {
                // The update path leaves the existing detail rows untouched.
                return dal.UpdateINFO_HR(BussinessToDataAccess(infoEntity));
            }
        }
        /// <summary>
        /// 生成带原始编号
        /// </summary>
        /// <returns></returns>
        public int CreateINFO_HR(INFO_HREntity infoEntity)
        {
            INFO_HRDAL dal = new INFO_HRDAL();
            // Unlike UpdateINFO_HR, this always takes a new key, overwriting any ID already set,
            // and it creates no detail rows.
            infoEntity.CONTRACT_ID = new INFO_HRDAL().GetSequence();
            return dal.CreateINFO_HR(BussinessToDataAccess(infoEntity));
        }
        public int RemoveINFO_HR(List<int> contract_idList)
        {
            // Removal of a batch of headers is handed to the DAL in a single call.
            return new INFO_HRDAL().RemoveINFO_HR(contract_idList);
        }
        public int RemoveINFO_HR(int contract_id)
        {
            return new INFO_HRDAL().RemoveINFO_HR(contract_id);
        }
        /// <summary>
        /// Copies all 18 header fields from the data-access object, so a new column has to be added
        /// both here and in BussinessToDataAccess.
        /// </summary>
        private INFO_HREntity DataAccessToBussiness(INFO_HR info)
        {
            INFO_HREntity entity = new INFO_HREntity()
            {
                CONTRACT_ID=info.CONTRACT_ID,
                CONTRACT_DISPLAY_ID=info.CONTRACT_DISPLAY_ID,
                OBJ_ID=info.OBJ_ID,
                COMPANY_ID=info.COMPANY_ID,
                NO_CONTRACT_FLAG=info.NO_CONTRACT_FLAG,
                CONTRACT_NAME=info.CONTRACT_NAME,
                CONTRACT_TYPE=info.CONTRACT_TYPE,
                CONTRACT_SUB_TYPE=info.CONTRACT_SUB_TYPE,
                PARTNER_UNIT=info.PARTNER_UNIT,
                CONTRACT_DATE=info.CONTRACT_DATE,
                USABLE_SUM=info.USABLE_SUM,
                K2_FLAG=info.K2_FLAG,
                K2_TIME=info.K2_TIME,
                OPER_ID=info.OPER_ID,
                OPER_TIME=info.OPER_TIME,
                DELETE_FLAG=info.DELETE_FLAG,
                EX1=info.EX1,
                EX2=info.EX2
            };
            return entity;
        }
        /// <summary>
        /// This reverse mapping feeds every header insert and update, so any field it leaves out is
        /// not saved.
        /// </summary>
        private INFO_HR BussinessToDataAccess(INFO_HREntity entity)
        {
            INFO_HR info = new INFO_HR()
            {
                CONTRACT_ID=entity.CONTRACT_ID,
                CONTRACT_DISPLAY_ID=entity.CONTRACT_DISPLAY_ID,
                OBJ_ID=entity.OBJ_ID,
                COMPANY_ID=entity.COMPANY_ID,
                NO_CONTRACT_FLAG=entity.NO_CONTRACT_FLAG,
                CONTRACT_NAME=entity.CONTRACT_NAME,
                CONTRACT_TYPE=entity.CONTRACT_TYPE,
                CONTRACT_SUB_TYPE=entity.CONTRACT_SUB_TYPE,
                PARTNER_UNIT=entity.PARTNER_UNIT,
                CONTRACT_DATE=entity.CONTRACT_DATE,
                USABLE_SUM=entity.USABLE_SUM,
                K2_FLAG=entity.K2_FLAG,
                K2_TIME=entity.K2_TIME,
                OPER_ID=entity.OPER_ID,
                OPER_TIME=entity.OPER_TIME,
                DELETE_FLAG=entity.DELETE_FLAG,
                EX1=entity.EX1,
                EX2=entity.EX2
            };
            return info;
        }

        /// <summary>
        /// 获取财务付款明细
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public List<DETAIL_HREntity> GetDETAIL_HRListByID(int contract_id)
        {
            // Returns null, not an empty list, when the DAL gives no table.
            INFO_HRDAL dal = new INFO_HRDAL();
            System.Data.DataTable dt = dal.GetDETAIL_HRListByID(contract_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<DETAIL_HREntity>(dt);
            }
            else
            {
                return null;
            }
        }
        public List<DETAIL_HREntity> GetDETAIL_HRByID(int contract_detail_id)
        {
            INFO_HRDAL dal = new INFO_HRDAL();
            // Runs the same query twice, like the other single-ID lookups.
            if (dal.GetDETAIL_HRByID(contract_detail_id) != null)
            {
                return CommonFunction.DataTableToEntity<DETAIL_HREntity>(dal.GetDETAIL_HRByID(contract_detail_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合同ID获取明细列表
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <returns></returns>
        public List<DETAIL_HREntity> GetDETAIL_HRListByHTID(int contract_id)
        {
            // Uses a different DAL query from GetDETAIL_HRListByID, although it takes the same
            // contract ID.
            INFO_HRDAL dal = new INFO_HRDAL();
            System.Data.DataTable dt = dal.GetDETAIL_HRListByHTID(contract_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<DETAIL_HREntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 保存财务付款明细
        /// </summary>
        /// <param name="infoEntity"></param>
        /// <returns></returns>
        public int UpdateDETAIL_HR(DETAIL_HREntity infoEntity)
        {
            INFO_HRDAL dal = new INFO_HRDAL();
            // Applies the header's ID-0 rule to detail rows, using the detail sequence instead of
            // the header sequence.
            if (infoEntity.CONTRACT_DETAIL_ID == 0)
            {
                infoEntity.CONTRACT_DETAIL_ID = new INFO_HRDAL().GetDETAILSequence();
                return dal.CreateDETAIL_HR(BussinessToDataAccess_DETAIL(infoEntity));
            }
            else
            {
                return dal.UpdateDETAIL_HR(BussinessToDataAccess_DETAIL(infoEntity));
            }
        }

        /// <summary>
        /// 通过CONTRACT_DETAIL_ID、CONTRACT_INT_ID的更新实体核算单关联项目，注意：这个是特例啊
        /// </summary>
        /// <param name="contract_detail_id"></param>
        /// <param name="contract_int_id"></param>
        /// <returns></returns>
        public int UpdateBindCONTRACT(int contract_detail_id, int contract_int_id)
        {
            // Passes both IDs straight to the DAL, which performs the binding update, and returns
            // its result.
            INFO_HRDAL dal = new INFO_HRDAL();
            return dal.UpdateBindCONTRACT(contract_detail_id, contract_int_id);
        }

        /// <summary>
        /// 生成分包单位实体
        /// </summary>
        /// <returns></returns>
        public int CreateDETAIL_HR(DETAIL_HREntity infoEntity)
        {
            INFO_HRDAL dal = new INFO_HRDAL();
            // Always replaces CONTRACT_DETAIL_ID with a fresh sequence value, even when the caller
            // set one.
            infoEntity.CONTRACT_DETAIL_ID = new INFO_HRDAL().GetDETAILSequence();
            return dal.CreateDETAIL_HR(BussinessToDataAccess_DETAIL(infoEntity));
        }
        public int RemoveDETAIL_HR(List<string> contract_detail_idList)
        {
            // Detail IDs are taken as strings in this overload, while the header batch removal
            // takes ints.
            return new INFO_HRDAL().RemoveDETAIL_HR(contract_detail_idList);
        }
        public int RemoveDETAIL_HR(int contract_detail_id)
        {
            return new INFO_HRDAL().RemoveDETAIL_HR(contract_detail_id);
        }
        /// <summary>
        /// Copies all 18 detail fields, including the payment and bank columns, so a new column has
        /// to be added both here and in BussinessToDataAccess_DETAIL.
        /// </summary>
        private DETAIL_HREntity DataAccessToBussiness_DETAIL(DETAIL_HR info)
        {
            DETAIL_HREntity entity = new DETAIL_HREntity()
            {
                CONTRACT_DETAIL_ID = info.CONTRACT_DETAIL_ID,
                CONTRACT_ID = info.CONTRACT_ID,
                OBJ_ID = info.OBJ_ID,
                COMPANY_ID = info.COMPANY_ID,
                PARTNER_UNIT = info.PARTNER_UNIT,
                PARTNER_PERSON = info.PARTNER_PERSON,
                PARTNER_CARD_NO = info.PARTNER_CARD_NO,
                BANK_ACCOUNT = info.BANK_ACCOUNT,
                PARTNERB_UNIT = info.PARTNERB_UNIT,
                PAY_DATE = info.PAY_DATE,
                PAY_TYPE = info.PAY_TYPE,
                USABLE_SUM = info.USABLE_SUM,
                CONTRACT_DATE = info.CONTRACT_DATE,
                REMARK = info.REMARK,
                OPER_ID = info.OPER_ID,
                OPER_TIME = info.OPER_TIME,
                DELETE_FLAG = info.DELETE_FLAG,
                CONTRACT_INFO_ID = info.CONTRACT_INFO_ID
            };
            return entity;
        }
        /// <summary>
        /// This reverse mapping feeds both detail insert paths and the update path.
        /// </summary>
        private DETAIL_HR BussinessToDataAccess_DETAIL(DETAIL_HREntity entity)
        {
            DETAIL_HR info = new DETAIL_HR()
            {
                CONTRACT_DETAIL_ID = entity.CONTRACT_DETAIL_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID,
                PARTNER_UNIT = entity.PARTNER_UNIT,
                PARTNER_PERSON = entity.PARTNER_PERSON,
                PARTNER_CARD_NO = entity.PARTNER_CARD_NO,
                BANK_ACCOUNT = entity.BANK_ACCOUNT,
                PARTNERB_UNIT = entity.PARTNERB_UNIT,
                PAY_DATE = entity.PAY_DATE,
                PAY_TYPE = entity.PAY_TYPE,
                USABLE_SUM = entity.USABLE_SUM,
                CONTRACT_DATE = entity.CONTRACT_DATE,
                REMARK = entity.REMARK,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                DELETE_FLAG = entity.DELETE_FLAG,
                CONTRACT_INFO_ID = entity.CONTRACT_INFO_ID
            };
            return info;
        }


 
        /// <summary>
        /// 获取行政化集对象，用于生成合同下的分包单位
        /// </summary>
        /// <param name="cyear"></param>
        /// <param name="cperiod"></param>
        /// <param name="_company"></param>
        /// <returns></returns>
        public List<XZHJEntity> GetV_HR_XZHJ(string cyear, string cperiod, string _company)
        {
            INFO_HRDAL dal = new INFO_HRDAL();
            // Runs the DAL query twice and returns null when there is no table, so UpdateINFO_HR
            // depends on a non-null list here.
            if (dal.GetV_HR_XZHJ(cyear, cperiod, _company) != null)
            {
                return CommonFunction.DataTableToEntity<XZHJEntity>(dal.GetV_HR_XZHJ(cyear, cperiod, _company));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 复制合同
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="oper_id"></param>
        /// <returns></returns>
        public int CopyINFO_HR(int strID,int oper_id)
        {
            // The copy is done entirely by the DAL, which receives the source ID and the operator,
            // and this method returns its integer result.
            INFO_HRDAL dal = new INFO_HRDAL();
            return dal.CopyInfo_HR(strID, oper_id);
        }
    }
}
