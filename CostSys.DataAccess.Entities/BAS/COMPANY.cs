/*
 * Represents one row of BAS_COMPANY as a Smark.Data DataObject, holding companies and departments
 * that link to a parent node through PARENT_ID. Each setter stores its value and reports the
 * column name to EntityState.FieldChange. The static FieldInfo members name the same table and
 * columns. Nothing here walks the hierarchy or checks that a parent row exists.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class COMPANY : DataObject, ICOMPANY
    {
        // <summary>
        // 编号
        // </summary>
        public virtual int COMPANY_ID
        {
            get { return mCOMPANY_ID; }
            // No check is made on the ID, so a zero or duplicate value is stored and reported like
            // any other.
            set
            {
                mCOMPANY_ID = value;
                EntityState.FieldChange("COMPANY_ID");
            }
        }

        // <summary>
        // 删除标志（1为删除）
        // </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set
            {
                mDELETE_FLAG = value;
                EntityState.FieldChange("DELETE_FLAG");
            }
        }

        // <summary>
        // 名称
        // </summary>
        public virtual string COMPANY_NAME
        {
            get { return mCOMPANY_NAME; }
            set
            {
                mCOMPANY_NAME = value;
                EntityState.FieldChange("COMPANY_NAME");
            }
        }

        // <summary>
        // 父结点ID
        // </summary>
        public virtual int PARENT_ID
        {
            get { return mPARENT_ID; }
            // The setter accepts any int, including this row's own COMPANY_ID, so the shape of the
            // hierarchy rests entirely on what callers store.
            set
            {
                mPARENT_ID = value;
                EntityState.FieldChange("PARENT_ID");
            }
        }

        // <summary>
        // 公司/部门层级标志 0:公司 1：部门 
        // </summary>
        public virtual string DEPT_FLAG
        {
            get { return mDEPT_FLAG; }
            // The value is held as a string, so the 0 and 1 levels above are the strings "0" and
            // "1", and any other text is also accepted.
            set
            {
                mDEPT_FLAG = value;
                EntityState.FieldChange("DEPT_FLAG");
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
            set
            {
                mOPER_TIME = value;
                // Operator time is free text, with no parsing or default.
                EntityState.FieldChange("OPER_TIME");
            }
        }

        // <summary>
        // 显示ID
        // </summary>
        public virtual string COMPANY_DISPLAY_ID
        {
            get { return mCOMPANY_DISPLAY_ID; }
            set
            {
                mCOMPANY_DISPLAY_ID = value;
                EntityState.FieldChange("COMPANY_DISPLAY_ID");
            }
        }

        // <summary>
        // 数据库管理系统，1：成本科目，2：目标成本科目，4：付款计划，7V科目,多系统用整型相加
        // </summary>
        public virtual string MANAGEMENTSYSTEM
        {
            get { return mMANAGEMENTSYSTEM; }
            // Several systems are summed into one number stored as text, so a company in systems 1
            // and 4 holds "5". A caller must parse the string and test the 1, 2 and 4 bits to
            // learn which systems apply.
            set
            {
                mMANAGEMENTSYSTEM = value;
                EntityState.FieldChange("MANAGEMENTSYSTEM");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo company_id = new FieldInfo("BAS_COMPANY", "COMPANY_ID");
        /// <summary>
        /// The column strings here repeat the literals passed to FieldChange in each setter.
        /// </summary>
        public static FieldInfo delete_flag = new FieldInfo("BAS_COMPANY", "DELETE_FLAG");
        public static FieldInfo company_name = new FieldInfo("BAS_COMPANY", "COMPANY_NAME");
        public static FieldInfo parent_id = new FieldInfo("BAS_COMPANY", "PARENT_ID");
        public static FieldInfo dept_flag = new FieldInfo("BAS_COMPANY", "DEPT_FLAG");
        public static FieldInfo oper_id = new FieldInfo("BAS_COMPANY", "OPER_ID");
        public static FieldInfo oper_time = new FieldInfo("BAS_COMPANY", "OPER_TIME");
        public static FieldInfo company_display_id = new FieldInfo("BAS_COMPANY", "COMPANY_DISPLAY_ID");
        public static FieldInfo managementsystem = new FieldInfo("BAS_COMPANY", "MANAGEMENTSYSTEM");	
    }
}	
