/*
 * Defines a partial data entity for one sub-type row, built on Smark.Data's DataObject. Each
 * property setter stores the new value in its backing field and then reports the column name to
 * EntityState.FieldChange. The static FieldInfo constants pair the table name
 * "BAS_CONTROL_SUB_TYPE" with each column name.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class CONTROL_SUB_TYPE : DataObject, ICONTROL_SUB_TYPE
    {
        // <summary>
        // 成本科目子类型编号
        // </summary>
        public virtual string SUB_TYPE_NO
        {
            get { return mSUB_TYPE_NO; }
            set
            {
                mSUB_TYPE_NO = value;
                // The string passed here matches the column name given to the FieldInfo constants
                // below, so a rename must change both places.
                EntityState.FieldChange("SUB_TYPE_NO");
            }
        }

        // <summary>
        // 成本科目类型编号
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
        // 子类型名称
        // </summary>
        public virtual string SUB_TYPE_NAME
        {
            get { return mSUB_TYPE_NAME; }
            set
            {
                mSUB_TYPE_NAME = value;
                EntityState.FieldChange("SUB_TYPE_NAME");
            }
        }

        // <summary>
        // 是否可用，1可用2不可用
        // </summary>
        public virtual string USABLE_FLAG
        {
            get { return mUSABLE_FLAG; }
            set
            {
                // No validation happens here, so any string is stored and reported as changed, not
                // only the two documented flag values.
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
            set
            {
                // The value is text, so a combined code such as 1 + 4 = 5 must be stored as "5";
                // the setter does no parsing or range check.
                mMANAGEMENTSYSTEMID = value;
                EntityState.FieldChange("MANAGEMENTSYSTEMID");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo sub_type_no = new FieldInfo("BAS_CONTROL_SUB_TYPE", "SUB_TYPE_NO");
        /// <summary>
        /// Every constant uses the same table name and differs only in the column string.
        /// </summary>
        public static FieldInfo type_no = new FieldInfo("BAS_CONTROL_SUB_TYPE", "TYPE_NO");
        public static FieldInfo sub_type_name = new FieldInfo("BAS_CONTROL_SUB_TYPE", "SUB_TYPE_NAME");
        public static FieldInfo usable_flag = new FieldInfo("BAS_CONTROL_SUB_TYPE", "USABLE_FLAG");
        public static FieldInfo managementsystemid = new FieldInfo("BAS_CONTROL_SUB_TYPE", "MANAGEMENTSYSTEMID");	
    }
}	
