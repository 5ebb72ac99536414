/*
 * Reads the bill rows attached to payments as business entities and writes them back through the
 * data layer. Typed records go through the private converters, which copy the same fields both
 * ways, while the per-payment query converts a DataTable with CommonFunction.DataTableToEntity. A
 * zero GLIDE_NO marks a new row, whose key is taken from the data layer's sequence before the
 * insert. PAYBLL.UpdatePAY calls UpdatePAY_BILL once per bill, and PAYBLL.RemovePAY calls
 * RemovePAY_BILLByRid once per payment.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess;
using CostSys.DataAccess.Entities.CONTRACT;

using CostSys.Business;

using CostSys.Common.DAL;
using CostSys.Common.DAL.CONTRACT;
using System.Data;
using CostSys.Common.Utility.Funtion;


namespace CostSys.Common.BLL.CONTRACT
{
    public class PAY_BILLBLL
    {
        #region  查询方法

        public List<CostSys.Business.Entities.CONTRACT.PAY_BILLEntity> GetAllPAY_BILLList()
        {
            CostSys.Common.DAL.CONTRACT.PAY_BILLDAL pAY_BILLDAL = new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL();
            IList<CostSys.DataAccess.Entities.CONTRACT.PAY_BILL> pAY_BILLList = pAY_BILLDAL.GetAllPAY_BILLList();
            if (pAY_BILLList != null)
            {
                return pAY_BILLList.Select(t => DataAccessToBussiness(t)).ToList<CostSys.Business.Entities.CONTRACT.PAY_BILLEntity>();

            }
            // Null, not an empty list, when the data layer returns null.
            return null;
        }

        public CostSys.Business.Entities.CONTRACT.PAY_BILLEntity GetPAY_BILLByID(int glide_no)
        {
            CostSys.Common.DAL.CONTRACT.PAY_BILLDAL pAY_BILLDAL = new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL();

            // The lookup runs twice, once for the null test and once for the mapping, so a found
            // bill costs two reads.
            if (pAY_BILLDAL.GetPAY_BILLByID(glide_no) != null)
            {
                return DataAccessToBussiness(pAY_BILLDAL.GetPAY_BILLByID(glide_no));
            }

            return null;
        }


        public List<CostSys.Business.Entities.CONTRACT.PAY_BILLEntity> GetPAY_BILLByPID(int pid)
        {
            CostSys.Common.DAL.CONTRACT.PAY_BILLDAL pAY_BILLDAL = new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL();

            // pid is passed on unchanged; the table is converted in bulk, and a null table gives a
            // null list.
            DataTable dataTable = pAY_BILLDAL.GetPAY_BILLByPID(pid);

            if (dataTable != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.CONTRACT.PAY_BILLEntity>(dataTable);
            }
            return null;
        }



        #endregion
      

        #region  维护方法

        /// <summary>
        /// Inserts or updates depending on GLIDE_NO, and in both branches id receives the key
        /// actually used, so a caller learns a newly drawn one; e.g. GLIDE_NO 0 with next sequence
        /// value 57 sets both the entity and id to 57 and inserts a row. The return value is the
        /// data layer's result.
        /// </summary>
        public int UpdatePAY_BILL(CostSys.Business.Entities.CONTRACT.PAY_BILLEntity pay_billEntity, ref int id)
        {
            CostSys.Common.DAL.CONTRACT.PAY_BILLDAL pay_billDAL = new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL();
            if (pay_billEntity.GLIDE_NO == 0)
            {
                pay_billEntity.GLIDE_NO = new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL().GetSequence();
                id = pay_billEntity.GLIDE_NO;
                return pay_billDAL.CreatePAY_BILL(BussinessToDataAccess(pay_billEntity));
            }
            else
            {
                id = pay_billEntity.GLIDE_NO;
                return pay_billDAL.UpdatePAY_BILL(BussinessToDataAccess(pay_billEntity));
            }
        }
        
        //int CreatePAY_BILL(PAY_BILLEntity pay_billEntity)
        public int CreatePAY_BILL(CostSys.Business.Entities.CONTRACT.PAY_BILLEntity pay_billEntity)
        {
            CostSys.Common.DAL.CONTRACT.PAY_BILLDAL pay_billDAL = new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL();
            // Always takes a fresh key and overwrites any GLIDE_NO already set, so this never
            // updates an existing row.
            pay_billEntity.GLIDE_NO = new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL().GetSequence();
            return pay_billDAL.CreatePAY_BILL(BussinessToDataAccess(pay_billEntity));
        }

        public int RemovePAY_BILL(List<string> glide_noList)
        {
            // The glide numbers are passed on as strings, unchanged, in one call.
            return new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL().RemovePAY_BILL(glide_noList);
        }


        public int RemovePAY_BILLByRid(int rid)
        {
            // Removes the bills matched by rid; PAYBLL passes a payment's PAY_ID here.
            return new CostSys.Common.DAL.CONTRACT.PAY_BILLDAL().RemovePAY_BILLByRID(rid);
        }
        #endregion

        #region  专用转换方法
        private CostSys.Business.Entities.CONTRACT.PAY_BILLEntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.PAY_BILL pay_bill)
        {
            // Copies all 19 fields with no lookups, so unlike the payment converter this costs no
            // extra reads.
            CostSys.Business.Entities.CONTRACT.PAY_BILLEntity entity = new CostSys.Business.Entities.CONTRACT.PAY_BILLEntity
            {

                GLIDE_NO = pay_bill.GLIDE_NO,
                PAY_ID = pay_bill.PAY_ID,
                BILL_TYPE = pay_bill.BILL_TYPE,
                BILL_NUMBER = pay_bill.BILL_NUMBER,
                BILL_FEE = pay_bill.BILL_FEE,
                REMARK = pay_bill.REMARK,
                BILL_DATE = pay_bill.BILL_DATE,
                ACCEPTOR = pay_bill.ACCEPTOR,
                ACCEPTOR_ACCOUNT = pay_bill.ACCEPTOR_ACCOUNT,
                ACCEPTOR_BANKNAME = pay_bill.ACCEPTOR_BANKNAME,
                ACCEPTOR_CARD = pay_bill.ACCEPTOR_CARD,
                BILL_NAME = pay_bill.BILL_NAME,
                SECURITY_RATE = pay_bill.SECURITY_RATE,
                SECURITY_MONEY = pay_bill.SECURITY_MONEY,
                EXPOSURE_MONEY = pay_bill.EXPOSURE_MONEY,
                POUNDAGE_RATE = pay_bill.POUNDAGE_RATE,
                POUNDAGE_MONEY = pay_bill.POUNDAGE_MONEY,
                BUSINESSTYPE = pay_bill.BUSINESSTYPE,
                TYPENO = pay_bill.TYPENO


            };



            return entity;
        }






        private CostSys.DataAccess.Entities.CONTRACT.PAY_BILL BussinessToDataAccess(CostSys.Business.Entities.CONTRACT.PAY_BILLEntity entity)
        {
            // Exact inverse of DataAccessToBussiness; a field added to the entity must be added to
            // both converters, or it is lost on the round trip.
            CostSys.DataAccess.Entities.CONTRACT.PAY_BILL pay_bill = new CostSys.DataAccess.Entities.CONTRACT.PAY_BILL
            {

                GLIDE_NO = entity.GLIDE_NO,
                PAY_ID = entity.PAY_ID,
                BILL_TYPE = entity.BILL_TYPE,
                BILL_NUMBER = entity.BILL_NUMBER,
                BILL_FEE = entity.BILL_FEE,
                REMARK = entity.REMARK,
                BILL_DATE = entity.BILL_DATE,
                ACCEPTOR = entity.ACCEPTOR,
                ACCEPTOR_ACCOUNT = entity.ACCEPTOR_ACCOUNT,
                ACCEPTOR_BANKNAME = entity.ACCEPTOR_BANKNAME,
                ACCEPTOR_CARD = entity.ACCEPTOR_CARD,
                BILL_NAME = entity.BILL_NAME,
                SECURITY_RATE = entity.SECURITY_RATE,
                SECURITY_MONEY = entity.SECURITY_MONEY,
                EXPOSURE_MONEY = entity.EXPOSURE_MONEY,
                POUNDAGE_RATE = entity.POUNDAGE_RATE,
                POUNDAGE_MONEY = entity.POUNDAGE_MONEY,
                BUSINESSTYPE = entity.BUSINESSTYPE,

                TYPENO = entity.TYPENO
            };



            return pay_bill;
  

        }
        #endregion
    }
}
