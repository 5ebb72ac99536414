/*
 * Represents a PRO_COST_PLAN_CHANGE_HORT row as fourteen column properties: int ids, string flags
 * and times, a double amount and two numbering columns, one int and one string. The static
 * constructor builds one FieldInfo per column, in the same order as the properties, all tied to
 * the table name PRO_COST_PLAN_CHANGE_HORT. Every property reads its backing field directly. Every
 * setter assigns first and then calls base.EntityState.FieldChange with its own column name.
 */
namespace CostSys.DataAccess.Entities.PRO
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    [Serializable]
    public partial class COST_PLAN_CHANGE_HORT : DataObject, ICOST_PLAN_CHANGE_HORT
    {
        /// <summary>
        /// Each assignment creates an independent descriptor and none depends on another, so a new
        /// column can be appended at the end without reordering.
        /// </summary>
        static COST_PLAN_CHANGE_HORT()
        {
            glide_no = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "GLIDE_NO");
            delete_flag = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "DELETE_FLAG");
            obj_id = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "OBJ_ID");
            target_id = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "TARGET_ID");
            account_id = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "ACCOUNT_ID");
            remark = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "REMARK");
            k2_flag = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "K2_FLAG");
            k2_time = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "K2_TIME");
            oper_id = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "OPER_ID");
            oper_time = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "OPER_TIME");
            change_sum = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "CHANGE_SUM");
            change_glide_no = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "CHANGE_GLIDE_NO");
            change_glide_display_no = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "CHANGE_GLIDE_DISPLAY_NO");
            processid = new FieldInfo("PRO_COST_PLAN_CHANGE_HORT", "PROCESSID");
        }

        public virtual int GLIDE_NO
        {
            get
            {
                return this.mGLIDE_NO;
            }
            set
            {
                this.mGLIDE_NO = value;
                base.EntityState.FieldChange("GLIDE_NO");
            }
        }

        public virtual string DELETE_FLAG
        {
            get
            {
                return this.mDELETE_FLAG;
            }
            set
            {
                this.mDELETE_FLAG = value;
                base.EntityState.FieldChange("DELETE_FLAG");
            }
        }

        public virtual int OBJ_ID
        {
            get
            {
                return this.mOBJ_ID;
            }
            set
            {
                this.mOBJ_ID = value;
                base.EntityState.FieldChange("OBJ_ID");
            }
        }

        /// <summary>
        /// TARGET_ID and ACCOUNT_ID are plain ints with no lookup. A value of 0 is stored and
        /// reported like any other.
        /// </summary>
        public virtual int TARGET_ID
        {
            get
            {
                return this.mTARGET_ID;
            }
            set
            {
                this.mTARGET_ID = value;
                base.EntityState.FieldChange("TARGET_ID");
            }
        }

        public virtual int ACCOUNT_ID
        {
            get
            {
                return this.mACCOUNT_ID;
            }
            set
            {
                this.mACCOUNT_ID = value;
                base.EntityState.FieldChange("ACCOUNT_ID");
            }
        }

        /// <summary>
        /// REMARK accepts any string, including empty and null. No trimming or length check happens
        /// before it is stored.
        /// </summary>
        public virtual string REMARK
        {
            get
            {
                return this.mREMARK;
            }
            set
            {
                this.mREMARK = value;
                base.EntityState.FieldChange("REMARK");
            }
        }

        /// <summary>
        /// K2_FLAG and K2_TIME are separate string columns. Setting the flag does not stamp the
        /// time, so both must be assigned explicitly.
        /// </summary>
        public virtual string K2_FLAG
        {
            get
            {
                return this.mK2_FLAG;
            }
            set
            {
                this.mK2_FLAG = value;
                base.EntityState.FieldChange("K2_FLAG");
            }
        }

        public virtual string K2_TIME
        {
            get
            {
                return this.mK2_TIME;
            }
            set
            {
                this.mK2_TIME = value;
                base.EntityState.FieldChange("K2_TIME");
            }
        }

        public virtual int OPER_ID
        {
            get
            {
                return this.mOPER_ID;
            }
            set
            {
                this.mOPER_ID = value;
                base.EntityState.FieldChange("OPER_ID");
            }
        }

        /// <summary>
        /// OPER_TIME is text, so the setter does no date conversion. Callers choose the format, and
        /// it is stored exactly as given.
        /// </summary>
        public virtual string OPER_TIME
        {
            get
            {
                return this.mOPER_TIME;
            }
            set
            {
                this.mOPER_TIME = value;
                base.EntityState.FieldChange("OPER_TIME");
            }
        }

        /// <summary>
        /// CHANGE_SUM is a double and accepts negative values as readily as positive ones. The sign
        /// is stored unchanged, and no total is updated here.
        /// </summary>
        public virtual double CHANGE_SUM
        {
            get
            {
                return this.mCHANGE_SUM;
            }
            set
            {
                this.mCHANGE_SUM = value;
                base.EntityState.FieldChange("CHANGE_SUM");
            }
        }

        /// <summary>
        /// GLIDE_NO and CHANGE_GLIDE_NO are distinct int columns. Setting one leaves the other and
        /// its change record untouched.
        /// </summary>
        public virtual int CHANGE_GLIDE_NO
        {
            get
            {
                return this.mCHANGE_GLIDE_NO;
            }
            set
            {
                this.mCHANGE_GLIDE_NO = value;
                base.EntityState.FieldChange("CHANGE_GLIDE_NO");
            }
        }

        /// <summary>
        /// This string sits alongside the int CHANGE_GLIDE_NO, so a display form such as "A-0012"
        /// can be kept without altering the numeric column. Nothing here keeps the two in step.
        /// </summary>
        public virtual string CHANGE_GLIDE_DISPLAY_NO
        {
            get
            {
                return this.mCHANGE_GLIDE_DISPLAY_NO;
            }
            set
            {
                this.mCHANGE_GLIDE_DISPLAY_NO = value;
                base.EntityState.FieldChange("CHANGE_GLIDE_DISPLAY_NO");
            }
        }

        /// <summary>
        /// PROCESSID is text, not a number, so an identifier with letters or leading zeros keeps
        /// its exact form.
        /// </summary>
        public virtual string PROCESSID
        {
            get
            {
                return this.mPROCESSID;
            }
            set
            {
                this.mPROCESSID = value;
                base.EntityState.FieldChange("PROCESSID");
            }
        }
    }
}
