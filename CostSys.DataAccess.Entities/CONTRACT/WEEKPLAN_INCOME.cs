/*
 * Holds one row of CONTRACT_WEEKPLAN_INCOME: an INCOME_ACCOUNT text and an INCOME_SUM amount,
 * linked to a WEEKPLAN by WEEKPLAN_ID. It uses the same store-then-FieldChange setter pattern as
 * the other entities. The static FieldInfo block names each of its columns.
 */
using Smark.Data;
using Smark.Data.Mappings;
using System;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    #region WEEKPLAN_INCOME

    [Serializable]
    public partial class WEEKPLAN_INCOME : DataObject, IWEEKPLAN_INCOME
    {
        /// <summary>
        /// GLIDE_NO follows the same key pattern as on WEEKPLAN_BANK. Both it and WEEKPLAN_ID are
        /// ints, so neither can be null.
        /// </summary>
        public virtual int GLIDE_NO
        {
            get
            {
                return mGLIDE_NO;
            }
            set
            {
                mGLIDE_NO = value;
                this.EntityState.FieldChange("GLIDE_NO");
            }
        }
        public virtual int WEEKPLAN_ID
        {
            get { return mWEEKPLAN_ID; }
            set { mWEEKPLAN_ID = value; this.EntityState.FieldChange("WEEKPLAN_ID"); }
        }
        /// <summary>
        /// INCOME_ACCOUNT is free text with no format check. Null and empty strings are stored
        /// unchanged.
        /// </summary>
        public virtual string INCOME_ACCOUNT
        {
            get { return mINCOME_ACCOUNT; }
            set { mINCOME_ACCOUNT = value; this.EntityState.FieldChange("INCOME_ACCOUNT"); }
        }
        /// <summary>
        /// INCOME_SUM is stored per row. Adding up the rows of one plan into WEEKPLAN.PLAN_IN
        /// happens outside this class, if at all.
        /// </summary>
        public virtual double INCOME_SUM
        {
            get { return mINCOME_SUM; }
            set { mINCOME_SUM = value; this.EntityState.FieldChange("INCOME_SUM"); }
        }
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set { mDELETE_FLAG = value; this.EntityState.FieldChange("DELETE_FLAG"); }
        }
    } //end of WEEKPLAN_INCOME

    #endregion WEEKPLAN_INCOME
    public partial class WEEKPLAN_INCOME
    {

        /// <summary>
        /// 流水号(主键)
        /// </summary>
        public static readonly FieldInfo glide_no = new FieldInfo("CONTRACT_WEEKPLAN_INCOME", "GLIDE_NO");
        /// <summary>
        /// 周计划ID
        /// </summary>
        public static readonly FieldInfo weekplan_id = new FieldInfo("CONTRACT_WEEKPLAN_INCOME", "WEEKPLAN_ID");
        /// <summary>
        /// 处理人
        /// </summary>
        public static readonly FieldInfo income_account = new FieldInfo("CONTRACT_WEEKPLAN_INCOME", "INCOME_ACCOUNT");
        /// <summary>
        /// 收入预测金额
        /// </summary>
        public static readonly FieldInfo income_sum = new FieldInfo("CONTRACT_WEEKPLAN_INCOME", "INCOME_SUM");
        /// <summary>
        /// 删除标志
        /// </summary>
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_WEEKPLAN_INCOME", "DELETE_FLAG");
    }
}
