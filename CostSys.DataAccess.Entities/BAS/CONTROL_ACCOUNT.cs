/*
 * Represents one row of BAS_CONTROL_ACCOUNT as a Smark.Data DataObject. It links a control entry
 * to a cost account through ACCOUNT_ID and tags it with CONTROL_FLAG and CONTROL_TYPE. Each setter
 * stores its value and reports its column name to EntityState.FieldChange, and the static
 * FieldInfo members name the same table and columns. ACCOUNT_ID is only an int here; nothing loads
 * or checks the linked account.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class CONTROL_ACCOUNT : DataObject, ICONTROL_ACCOUNT
    {
        // <summary>
        // 编号
        // </summary>
        public virtual int CONTROL_ID
        {
            get { return mCONTROL_ID; }
            set
            {
                mCONTROL_ID = value;
                EntityState.FieldChange("CONTROL_ID");
            }
        }

        // <summary>
        // 删除标志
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
        // 成本科目编号
        // </summary>
        public virtual int ACCOUNT_ID
        {
            get { return mACCOUNT_ID; }
            // Any int is stored, including one with no matching cost account row.
            set
            {
                mACCOUNT_ID = value;
                EntityState.FieldChange("ACCOUNT_ID");
            }
        }

        // <summary>
        // 责任成本模式（R收入，C成本）
        // </summary>
        public virtual string CONTROL_FLAG
        {
            get { return mCONTROL_FLAG; }
            // The mode is held as text, so R and C are single-letter strings; any other value,
            // including a lowercase letter, passes unchecked.
            set
            {
                mCONTROL_FLAG = value;
                EntityState.FieldChange("CONTROL_FLAG");
            }
        }

        // <summary>
        // 上级科目
        // </summary>
        public virtual string CONTROL_TYPE
        {
            get { return mCONTROL_TYPE; }
            // The type is plain text, and no lookup against a type table happens here.
            set
            {
                mCONTROL_TYPE = value;
                EntityState.FieldChange("CONTROL_TYPE");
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
            set
            {
                mOPER_TIME = value;
                EntityState.FieldChange("OPER_TIME");
            }
        }

        // <summary>
        // 显示编号
        // </summary>
        public virtual string CONTROL_DISPLAY_ID
        {
            get { return mCONTROL_DISPLAY_ID; }
            set
            {
                mCONTROL_DISPLAY_ID = value;
                // FieldChange receives CONTROL_DISPLAY_ID, the same column string used by the
                // control_dispaly_id FieldInfo below. The member name differs from the column, so
                // searches for this column should use the string rather than the member name.
                EntityState.FieldChange("CONTROL_DISPLAY_ID");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo control_id = new FieldInfo("BAS_CONTROL_ACCOUNT", "CONTROL_ID");
        /// <summary>
        /// The column strings repeat the literals passed to FieldChange in the setters above.
        /// </summary>
        public static FieldInfo delete_flag = new FieldInfo("BAS_CONTROL_ACCOUNT", "DELETE_FLAG");
        public static FieldInfo account_id = new FieldInfo("BAS_CONTROL_ACCOUNT", "ACCOUNT_ID");
        public static FieldInfo control_flag = new FieldInfo("BAS_CONTROL_ACCOUNT", "CONTROL_FLAG");
        public static FieldInfo control_type = new FieldInfo("BAS_CONTROL_ACCOUNT", "CONTROL_TYPE");
        public static FieldInfo oper_id = new FieldInfo("BAS_CONTROL_ACCOUNT", "OPER_ID");
        public static FieldInfo oper_time = new FieldInfo("BAS_CONTROL_ACCOUNT", "OPER_TIME");
        public static FieldInfo control_dispaly_id = new FieldInfo("BAS_CONTROL_ACCOUNT", "CONTROL_DISPLAY_ID");	
    }
}	
