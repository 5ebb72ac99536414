/*
 * Reads and writes payment bill rows in contract_pay_bill, mostly through Smark.Data expressions
 * and partly through raw SQL run by CommonDAL. Rows are never physically deleted: delete_flag "0"
 * marks a live row and "1" a removed one. The readers filter on "0", removals set "1", and one
 * method sets a row back to "0". Bills are grouped by PAY_ID and identified one by one by
 * GLIDE_NO.
 */
using Smark.Data;
using System.Collections.Generic;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Data;

namespace CostSys.Common.DAL.CONTRACT
{
    public class PAY_BILLDAL
    {
        public PAY_BILLDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_CONTRACT_PAY_BILL.NEXTVAL from dual";
            // The sequence value arrives as decimal and is converted to a string and parsed as
            // int, so a value above int.MaxValue throws OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public IList<PAY_BILL> GetAllPAY_BILLList()
        {
            IList<PAY_BILL> PAY_BILLList = (PAY_BILL.delete_flag == "0").List<PAY_BILL>();

            return PAY_BILLList;
        }

        /// <summary>
        /// 根据ID获取数据
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public PAY_BILL GetPAY_BILLByID(int glide_no)
        {
            // A bill that has been soft-deleted is not found here, even if its GLIDE_NO exists.
            PAY_BILL pAY_BILL = (PAY_BILL.glide_no == glide_no & PAY_BILL.delete_flag == "0").ListFirst<PAY_BILL>();

            return pAY_BILL;
        }

        /// <summary>
        /// 根据项目ID获取数据
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public DataTable GetPAY_BILLByPID(int pid)
        {
            // pid is an int, so the formatted SQL holds only digits. The filter is on pay_id, so
            // every live bill of one payment application comes back in the first table.
            var sql = string.Format(@"select * from contract_pay_bill where pay_id = {0} and delete_flag = '0'", pid);
            CommonDAL common = new CommonDAL();
            DataTable result = common.GetDataSet(sql).Tables[0];
            return result;
        }

        /// <summary>
        /// 修改凭证列表
        /// </summary>
        /// <param name="pay_bill"></param>
        /// <returns></returns>
        public int UpdatePAY_BILL(PAY_BILL pay_bill)
        {
            // The match is on GLIDE_NO alone, without delete_flag, so a soft-deleted bill is
            // edited too. GLIDE_NO and DELETE_FLAG are not copied, so this call neither restores
            // nor renumbers a row.
            return (PAY_BILL.glide_no == pay_bill.GLIDE_NO).Edit<PAY_BILL>(o =>
            {
                o.PAY_ID = pay_bill.PAY_ID;
                o.BILL_TYPE = pay_bill.BILL_TYPE;
                o.BILL_NUMBER = pay_bill.BILL_NUMBER;
                o.BILL_FEE = pay_bill.BILL_FEE;
                o.REMARK = pay_bill.REMARK;
                o.BILL_DATE = pay_bill.BILL_DATE;
                o.ACCEPTOR = pay_bill.ACCEPTOR;
                o.ACCEPTOR_ACCOUNT = pay_bill.ACCEPTOR_ACCOUNT;
                o.ACCEPTOR_BANKNAME = pay_bill.ACCEPTOR_BANKNAME;
                o.ACCEPTOR_CARD = pay_bill.ACCEPTOR_CARD;
                o.BILL_NAME = pay_bill.BILL_NAME;
                o.SECURITY_RATE = pay_bill.SECURITY_RATE;
                o.SECURITY_MONEY = pay_bill.SECURITY_MONEY;
                o.EXPOSURE_MONEY = pay_bill.EXPOSURE_MONEY;
                o.POUNDAGE_RATE = pay_bill.POUNDAGE_RATE;
                o.POUNDAGE_MONEY = pay_bill.POUNDAGE_MONEY;
                o.BUSINESSTYPE = pay_bill.BUSINESSTYPE;
                o.TYPENO = pay_bill.TYPENO;
            });
        }

        /// <summary>
        /// 删除付款申请书时删除凭证列表
        /// </summary>
        /// <param name="pay_id"></param>
        /// <returns></returns>
        public int RemovePAY_BILLByRID(int pay_id)
        {
            // Flags every bill of the payment application, not a single bill.
            return (PAY_BILL.pay_id == pay_id).Edit<PAY_BILL>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 反删除付款申请书
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public int UpdateePAY_BILLByGN(int glide_no)
        {
            // Restores one bill by GLIDE_NO, so undoing RemovePAY_BILLByRID takes one call per
            // bill of that application.
            return (PAY_BILL.glide_no == glide_no).Edit<PAY_BILL>(o => o.DELETE_FLAG = "0");
        }



        //以下的增、删、改

        /// <summary>
        /// 新增凭证列表
        /// </summary>
        /// <param name="pay_bill"></param>
        /// <returns></returns>
        public int CreatePAY_BILL(PAY_BILL pay_bill)
        {
            // Setting the flag to "0" makes the new row visible to the readers above. GLIDE_NO is
            // not assigned here.
            pay_bill.DELETE_FLAG = "0";
            return DBContext.Save(pay_bill);
        }

        /// <summary>
        /// 批量删除凭证列表
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemovePAY_BILL(List<string> glide_noList)
        {
            // The ids arrive as strings and are matched as a whole array against glide_no, so one
            // call flags every listed bill.
            return (PAY_BILL.glide_no == glide_noList.ToArray()).Edit<PAY_BILL>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 删除凭证列表
        /// </summary>
        /// <param name="glide_no"></param>
        public int RemovePAY_BILL(int glide_no)
        {
            return (PAY_BILL.glide_no == glide_no).Edit<PAY_BILL>(o => o.DELETE_FLAG = "1");
        }


    }
}
