/*
 * Represents one row of BAS_COST_CONTRACT_PLAN_MAIN as a Smark.Data DataObject: a plan header with
 * a type, name, status and version. Each setter stores the value and reports its column to
 * EntityState.FieldChange. The static FieldInfo members name the same table and its eight columns.
 * Every value except PLAN_ID and OPER_ID is a string.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class COST_CONTRACT_PLAN_MAIN : DataObject, ICOST_CONTRACT_PLAN_MAIN
    {
        // <summary>
        // 计划编号
        // </summary>
        public virtual int PLAN_ID
        {
            get { return mPLAN_ID; }
            // The setter performs no check, so zero or a repeated ID is stored and reported.
            set
            {
                mPLAN_ID = value;
                EntityState.FieldChange("PLAN_ID");
            }
        }

        // <summary>
        // 计划类型
        // </summary>
        public virtual string PLAN_TYPE
        {
            get { return mPLAN_TYPE; }
            set
            {
                mPLAN_TYPE = value;
                EntityState.FieldChange("PLAN_TYPE");
            }
        }

        // <summary>
        // 计划名称
        // </summary>
        public virtual string PLAN_NAME
        {
            get { return mPLAN_NAME; }
            set
            {
                mPLAN_NAME = value;
                EntityState.FieldChange("PLAN_NAME");
            }
        }

        // <summary>
        // 使用状态
        // </summary>
        public virtual string STATUE
        {
            get { return mSTATUE; }
            // The property, the column literal and the statue FieldInfo all use the spelling
            // STATUE, so a rename has to change all three together.
            set
            {
                mSTATUE = value;
                EntityState.FieldChange("STATUE");
            }
        }

        // <summary>
        // 版本号
        // </summary>
        public virtual string VERSION_NO
        {
            get { return mVERSION_NO; }
            // The version is text, so string ordering applies: "10" sorts before "9" unless
            // callers pad the value.
            set
            {
                mVERSION_NO = value;
                EntityState.FieldChange("VERSION_NO");
            }
        }

        // <summary>
        // 删除标志
        // </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            // No value is enforced; the setter stores any string.
            set
            {
                mDELETE_FLAG = value;
                EntityState.FieldChange("DELETE_FLAG");
            }
        }

        // <summary>
        // 操作员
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
            // The time is kept as unparsed text.
            set
            {
                mOPER_TIME = value;
                EntityState.FieldChange("OPER_TIME");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo plan_id = new FieldInfo("BAS_COST_CONTRACT_PLAN_MAIN", "PLAN_ID");
        /// <summary>
        /// Each FieldInfo pairs BAS_COST_CONTRACT_PLAN_MAIN with the column literal passed to
        /// FieldChange in the matching setter.
        /// </summary>
        public static FieldInfo plan_type = new FieldInfo("BAS_COST_CONTRACT_PLAN_MAIN", "PLAN_TYPE");
        public static FieldInfo plan_name = new FieldInfo("BAS_COST_CONTRACT_PLAN_MAIN", "PLAN_NAME");
        public static FieldInfo statue = new FieldInfo("BAS_COST_CONTRACT_PLAN_MAIN", "STATUE");
        public static FieldInfo version_no = new FieldInfo("BAS_COST_CONTRACT_PLAN_MAIN", "VERSION_NO");
        public static FieldInfo delete_flag = new FieldInfo("BAS_COST_CONTRACT_PLAN_MAIN", "DELETE_FLAG");
        public static FieldInfo oper_id = new FieldInfo("BAS_COST_CONTRACT_PLAN_MAIN", "OPER_ID");
        public static FieldInfo oper_time = new FieldInfo("BAS_COST_CONTRACT_PLAN_MAIN", "OPER_TIME");	
    }
}	
