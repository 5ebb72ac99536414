/*
 * Represents one row of BAS_DEPT as a Smark.Data DataObject, tying a department to its company
 * through COMPANY_ID. Each setter stores the value and reports its column name to
 * EntityState.FieldChange. The static FieldInfo members name the same table and its six columns.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class DEPT : DataObject, IDEPT
    {
        // <summary>
        // 编号
        // </summary>
        public virtual int DEPT_ID
        {
            get { return mDEPT_ID; }
            // No check is made on the ID, so zero or a duplicate is stored and reported.
            set
            {
                mDEPT_ID = value;
                EntityState.FieldChange("DEPT_ID");
            }
        }

        // <summary>
        // 删除标志（1为删除）
        // </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            // Any string is stored, not only the 1 described above.
            set
            {
                mDELETE_FLAG = value;
                EntityState.FieldChange("DELETE_FLAG");
            }
        }

        // <summary>
        // 名称
        // </summary>
        public virtual string DEPT_NAME
        {
            get { return mDEPT_NAME; }
            set
            {
                mDEPT_NAME = value;
                EntityState.FieldChange("DEPT_NAME");
            }
        }

        // <summary>
        // 上级公司ID
        // </summary>
        public virtual int COMPANY_ID
        {
            get { return mCOMPANY_ID; }
            // The company link is a plain int, and nothing here confirms that a matching company
            // row exists or is not flagged as deleted.
            set
            {
                mCOMPANY_ID = value;
                EntityState.FieldChange("COMPANY_ID");
            }
        }

        // <summary>
        // 操作员ID
        // </summary>
        public virtual int OPER_ID
        {
            get { return mOPER_ID; }
            set
            {
                mOPER_ID = value;
                EntityState.FieldChange("OPER_ID");
            }
        }

        // <summary>
        // 操作时间
        // </summary>
        public virtual string OPER_TIME
        {
            get { return mOPER_TIME; }
            // Operator time is free text with no parsing.
            set
            {
                mOPER_TIME = value;
                EntityState.FieldChange("OPER_TIME");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo dept_id = new FieldInfo("BAS_DEPT", "DEPT_ID");
        /// <summary>
        /// The column strings repeat the literals in each setter's FieldChange call.
        /// </summary>
        public static FieldInfo delete_flag = new FieldInfo("BAS_DEPT", "DELETE_FLAG");
        public static FieldInfo dept_name = new FieldInfo("BAS_DEPT", "DEPT_NAME");
        public static FieldInfo company_id = new FieldInfo("BAS_DEPT", "COMPANY_ID");
        public static FieldInfo oper_id = new FieldInfo("BAS_DEPT", "OPER_ID");
        public static FieldInfo oper_time = new FieldInfo("BAS_DEPT", "OPER_TIME");	
    }
}	
