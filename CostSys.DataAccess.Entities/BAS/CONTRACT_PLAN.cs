/*
 * Represents one row of BAS_CONTRACT_PLAN as a Smark.Data DataObject: a payment account with a
 * numeric ID and a separate display ID. Setters store the value and report their column to
 * EntityState.FieldChange. The static FieldInfo members name the same table and its six columns.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class CONTRACT_PLAN : DataObject, ICONTRACT_PLAN
    {
        // <summary>
        // 付款科目编号
        // </summary>
        public virtual int PLAN_ID
        {
            get { return mPLAN_ID; }
            // The int key and the string PLAN_DISPLAY_ID are set independently, and neither setter
            // derives one from the other.
            set
            {
                mPLAN_ID = value;
                EntityState.FieldChange("PLAN_ID");
            }
        }

        // <summary>
        // 删除标志
        // </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            // No values are enforced; any string, including null, is stored.
            set
            {
                mDELETE_FLAG = value;
                EntityState.FieldChange("DELETE_FLAG");
            }
        }

        // <summary>
        // 付款科目名称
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
        // 显示ID编号
        // </summary>
        public virtual string PLAN_DISPLAY_ID
        {
            get { return mPLAN_DISPLAY_ID; }
            // The display ID is text, so leading zeros are kept and string ordering applies, for
            // example "10" sorts before "9".
            set
            {
                mPLAN_DISPLAY_ID = value;
                EntityState.FieldChange("PLAN_DISPLAY_ID");
            }
        }

        // <summary>
        // 操作员号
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
            // The time is kept as an unparsed string.
            set
            {
                mOPER_TIME = value;
                EntityState.FieldChange("OPER_TIME");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo plan_id = new FieldInfo("BAS_CONTRACT_PLAN", "PLAN_ID");
        /// <summary>
        /// Each FieldInfo pairs BAS_CONTRACT_PLAN with the column literal used by the matching
        /// setter.
        /// </summary>
        public static FieldInfo delete_flag = new FieldInfo("BAS_CONTRACT_PLAN", "DELETE_FLAG");
        public static FieldInfo plan_name = new FieldInfo("BAS_CONTRACT_PLAN", "PLAN_NAME");
        public static FieldInfo plan_display_id = new FieldInfo("BAS_CONTRACT_PLAN", "PLAN_DISPLAY_ID");
        public static FieldInfo oper_id = new FieldInfo("BAS_CONTRACT_PLAN", "OPER_ID");
        public static FieldInfo oper_time = new FieldInfo("BAS_CONTRACT_PLAN", "OPER_TIME");	
    }
}	
