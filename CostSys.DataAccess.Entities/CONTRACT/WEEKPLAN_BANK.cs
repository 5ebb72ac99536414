/*
 * Holds one row of CONTRACT_WEEKPLAN_BANK, which attaches an account number and a balance to a
 * WEEKPLAN through WEEKPLAN_ID. Each setter stores its value and then calls
 * EntityState.FieldChange with the column name. The static FieldInfo block maps each property to
 * that table.
 */
using Smark.Data;
using Smark.Data.Mappings;
using System;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    #region WEEKPLAN_BANK

    [Serializable]
    public partial class WEEKPLAN_BANK : DataObject, IWEEKPLAN_BANK
    {
        /// <summary>
        /// GLIDE_NO is independent of WEEKPLAN_ID, and nothing in this class limits how many rows
        /// share one WEEKPLAN_ID.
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
            get
            {
                return mWEEKPLAN_ID;
            }
            set
            {
                mWEEKPLAN_ID = value;
                this.EntityState.FieldChange("WEEKPLAN_ID");
            }
        }
        /// <summary>
        /// The account number is kept as a string. This keeps leading zeros and long digit runs
        /// that an integer type would drop or overflow.
        /// </summary>
        public virtual string PARTNER_CARD_NO
        {
            get { return mPARTNER_CARD_NO; }
            set { mPARTNER_CARD_NO = value; this.EntityState.FieldChange("PARTNER_CARD_NO"); }
        }
        /// <summary>
        /// BANK_BALANCE is a double for this one account row. Totals across rows are not kept in
        /// this class.
        /// </summary>
        public virtual double BANK_BALANCE
        {
            get { return mBANK_BALANCE; }
            set { mBANK_BALANCE = value; this.EntityState.FieldChange("BANK_BALANCE"); }
        }
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set { mDELETE_FLAG = value; this.EntityState.FieldChange("DELETE_FLAG"); }
        }
    } //end of WEEKPLAN_BANK

    #endregion WEEKPLAN_BANK
    public partial class WEEKPLAN_BANK
    {

        /// <summary>
        /// 流水号(主键)
        /// </summary>
        public static readonly FieldInfo glide_no = new FieldInfo("CONTRACT_WEEKPLAN_BANK", "GLIDE_NO");
        /// <summary>
        /// 周计划ID
        /// </summary>
        public static readonly FieldInfo weekplan_id = new FieldInfo("CONTRACT_WEEKPLAN_BANK", "WEEKPLAN_ID");
        /// <summary>
        /// 合作单位账号
        /// </summary>
        public static readonly FieldInfo partner_card_no = new FieldInfo("CONTRACT_WEEKPLAN_BANK", "PARTNER_CARD_NO");
        /// <summary>
        /// 银行存款
        /// </summary>
        public static readonly FieldInfo bank_balance = new FieldInfo("CONTRACT_WEEKPLAN_BANK", "BANK_BALANCE");
        /// <summary>
        /// 删除标志
        /// </summary>
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_WEEKPLAN_BANK", "DELETE_FLAG");
    }
}
