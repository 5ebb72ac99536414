/*
 * Represents one row of BAS_COST_ACCOUNT as a Smark.Data DataObject, with each account pointing to
 * its parent through ACCOUNT_PAR_ID. Each setter stores the value and reports its column name to
 * EntityState.FieldChange. The static FieldInfo members name the same table and columns. The class
 * only carries values, so building or walking the account hierarchy is left to callers.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class COST_ACCOUNT : DataObject, ICOST_ACCOUNT
    {
        // <summary>
        // 编号
        // </summary>
        public virtual int ACCOUNT_ID
        {
            get { return mACCOUNT_ID; }
            // No uniqueness or range check is made on the ID.
            set
            {
                mACCOUNT_ID = value;
                EntityState.FieldChange("ACCOUNT_ID");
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
        // 显示编号
        // </summary>
        public virtual string ACCOUNT_DISPLAY_ID
        {
            get { return mACCOUNT_DISPLAY_ID; }
            // The display ID is a string kept separate from the int ACCOUNT_ID, and the two are
            // set independently.
            set
            {
                mACCOUNT_DISPLAY_ID = value;
                EntityState.FieldChange("ACCOUNT_DISPLAY_ID");
            }
        }

        // <summary>
        // 名称
        // </summary>
        public virtual string ACCOUNT_NAME
        {
            get { return mACCOUNT_NAME; }
            set
            {
                mACCOUNT_NAME = value;
                EntityState.FieldChange("ACCOUNT_NAME");
            }
        }

        // <summary>
        // 父节点编号
        // </summary>
        public virtual int ACCOUNT_PAR_ID
        {
            get { return mACCOUNT_PAR_ID; }
            // Any int is accepted, including this row's own ACCOUNT_ID, so the hierarchy depends
            // on what callers store.
            set
            {
                mACCOUNT_PAR_ID = value;
                EntityState.FieldChange("ACCOUNT_PAR_ID");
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
                EntityState.FieldChange("OPER_TIME");
            }
        }

        // <summary>
        // 条目性质标识，1主目标，2附属目标
        // </summary>
        public virtual int MAIN_ID
        {
            get { return mMAIN_ID; }
            // The setter accepts any int, not only the 1 and 2 described above.
            set
            {
                mMAIN_ID = value;
                EntityState.FieldChange("MAIN_ID");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo account_id = new FieldInfo("BAS_COST_ACCOUNT", "ACCOUNT_ID");
        /// <summary>
        /// The column strings repeat the literals in each setter's FieldChange call.
        /// </summary>
        public static FieldInfo delete_flag = new FieldInfo("BAS_COST_ACCOUNT", "DELETE_FLAG");
        public static FieldInfo account_display_id = new FieldInfo("BAS_COST_ACCOUNT", "ACCOUNT_DISPLAY_ID");
        public static FieldInfo account_name = new FieldInfo("BAS_COST_ACCOUNT", "ACCOUNT_NAME");
        public static FieldInfo account_par_id = new FieldInfo("BAS_COST_ACCOUNT", "ACCOUNT_PAR_ID");
        public static FieldInfo oper_id = new FieldInfo("BAS_COST_ACCOUNT", "OPER_ID");
        public static FieldInfo oper_time = new FieldInfo("BAS_COST_ACCOUNT", "OPER_TIME");
        public static FieldInfo main_id = new FieldInfo("BAS_COST_ACCOUNT", "MAIN_ID");	
    }
}	
