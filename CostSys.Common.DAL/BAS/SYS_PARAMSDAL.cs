/*
 * Data access for system parameters, stored as named, typed values with a description and an
 * operator stamp, under the soft-delete convention of the other BAS tables: reads keep DELETE_FLAG
 * "0", creation sets it and removal sets "1". Each method builds a Smark.Data expression on
 * param_id or the delete flag and runs it, after the constructor has called
 * CommonDAL.InitConnection.
 */
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
namespace CostSys.Common.DAL.BAS
{
    public class SYS_PARAMSDAL
    {
        public SYS_PARAMSDAL()
        {
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            // Reads the next Oracle sequence value; the decimal result goes through its string
            // into int.Parse, which throws once the value passes int.MaxValue.
            string strSql = "select S_BAS_SYS_PARAMS.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 获取所有的sys_params
        /// </summary>
        /// <returns></returns>
        public IList<SYS_PARAMS> GetAllSYS_PARAMSList()
        {
            Expression expression = SYS_PARAMS.delete_flag == "0";
            return expression.List<SYS_PARAMS>();
        }

        /// <summary>
        /// 根据ID获取指定系统参数
        /// </summary>
        /// <param name="param_id">指定的param_id</param>
        /// <returns>SYS_PARAMS对象</returns>
        public SYS_PARAMS GetSYS_PARAMSByID(int param_id)
        {
            Expression expression = SYS_PARAMS.param_id == param_id & SYS_PARAMS.delete_flag == "0";
            return expression.ListFirst<SYS_PARAMS>();
        }

     
        /// <summary>
        /// 根据传入的sys_params对象更新系统参数
        /// </summary>
        /// <returns></returns>
        public int UpdateSYS_PARAMS(SYS_PARAMS sys_params)
        {
            // Selects by param_id without checking the flag; all six assigned columns, including
            // OPER_ID and OPER_TIME, are taken from the argument, so values left unset there
            // overwrite the stored ones.
            Expression expression = SYS_PARAMS.param_id == sys_params.PARAM_ID;
            return expression.Edit<SYS_PARAMS>(
                    (o) =>
                    {
                        o.PARAM_NAME = sys_params.PARAM_NAME;
                        o.PARAM_TYPE = sys_params.PARAM_TYPE;
                        o.PARAM_VALUE = sys_params.PARAM_VALUE;
                        o.PARAM_DESC = sys_params.PARAM_DESC;
                        o.OPER_ID = sys_params.OPER_ID;
                        o.OPER_TIME = sys_params.OPER_TIME;
                    }
                    );
        }

        /// <summary>
        /// 根据传入的sys_params对象创建系统参数
        /// </summary>
        /// <param name="sys_params">SYS_PARAMS对象</param>
        /// <returns></returns>
        public int CreateSYS_PARAMS(SYS_PARAMS sys_params)
        {
            // Forcing the flag to "0" makes the new parameter visible to GetAllSYS_PARAMSList and
            // GetSYS_PARAMSByID.
            sys_params.DELETE_FLAG = "0";
            return DBContext.Save(sys_params);
        }


        /// <summary>
        /// 根据传入的param_id批量删除系统参数
        /// </summary>
        /// <returns></returns>
        public int RemoveSYS_PARAMS(List<string> param_idList)
        {
            Expression expression = SYS_PARAMS.param_id == param_idList.ToArray();
            return expression.Edit<SYS_PARAMS>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }

        /// <summary>
        /// 根据传入的param_id删除该系统参数
        /// </summary>
        /// <returns></returns>
        public int RemoveSYS_PARAMS(int param_id)
        {
            // Only this one parameter is flagged; the return is the count Edit reports.
            Expression expression = SYS_PARAMS.param_id == param_id;
            return expression.Edit<SYS_PARAMS>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }
    }
}
