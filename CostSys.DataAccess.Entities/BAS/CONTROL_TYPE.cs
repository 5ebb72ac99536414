/*
 * Represents one row of BAS_CONTROL_TYPE as a Smark.Data DataObject, keyed by a string TYPE_NO
 * rather than an int. Setters store the value and report the column to EntityState.FieldChange.
 * The static FieldInfo members name the table and its four columns.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class CONTROL_TYPE : DataObject, ICONTROL_TYPE
    {
        // <summary>
        // 编号
        // </summary>
        public virtual string TYPE_NO
        {
            get { return mTYPE_NO; }
            set
            {
                mTYPE_NO = value;
                EntityState.FieldChange("TYPE_NO");
            }
        }

        // <summary>
        // 类型
        // </summary>
        public virtual string TYPE_NAME
        {
            get { return mTYPE_NAME; }
            set
            {
                mTYPE_NAME = value;
                EntityState.FieldChange("TYPE_NAME");
            }
        }

        // <summary>
        // 是否可用，1可用2不可用
        // </summary>
        public virtual string USABLE_FLAG
        {
            get { return mUSABLE_FLAG; }
            // Any string is stored, and values other than the 1 and 2 described above are not
            // rejected.
            set
            {
                mUSABLE_FLAG = value;
                EntityState.FieldChange("USABLE_FLAG");
            }
        }

        // <summary>
        // 所属数据库管理系统，1：成本科目，2：目标成本科目，4：付款计划，7V科目,多系统用整型相加
        // </summary>
        public virtual string MANAGEMENTSYSTEMID
        {
            get { return mMANAGEMENTSYSTEMID; }
            // As with MANAGEMENTSYSTEM on companies, several systems are summed into one number
            // kept as text, so a type used by systems 2 and 4 holds "6".
            set
            {
                mMANAGEMENTSYSTEMID = value;
                EntityState.FieldChange("MANAGEMENTSYSTEMID");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo type_no = new FieldInfo("BAS_CONTROL_TYPE", "TYPE_NO");
        public static FieldInfo type_name = new FieldInfo("BAS_CONTROL_TYPE", "TYPE_NAME");
        public static FieldInfo usable_flag = new FieldInfo("BAS_CONTROL_TYPE", "USABLE_FLAG");
        public static FieldInfo managementsystemid = new FieldInfo("BAS_CONTROL_TYPE", "MANAGEMENTSYSTEMID");	
    }
}	
