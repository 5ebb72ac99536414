/*
 * Maps one PRO_COST_TARGET_DETAIL row to an object with eight properties: four int ids, three
 * double amounts and a remark string. The static constructor creates one shared FieldInfo per
 * column under the table name PRO_COST_TARGET_DETAIL. Every setter assigns its value and then
 * calls base.EntityState.FieldChange with the same column name used there.
 */
namespace CostSys.DataAccess.Entities.PRO
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    [Serializable]
    public partial class COST_TARGET_DETAIL : DataObject, ICOST_TARGET_DETAIL
    {
        static COST_TARGET_DETAIL()
        {
            id = new FieldInfo("PRO_COST_TARGET_DETAIL", "ID");
            target_id = new FieldInfo("PRO_COST_TARGET_DETAIL", "TARGET_ID");
            obj_id = new FieldInfo("PRO_COST_TARGET_DETAIL", "OBJ_ID");
            account_id = new FieldInfo("PRO_COST_TARGET_DETAIL", "ACCOUNT_ID");
            cost_sum = new FieldInfo("PRO_COST_TARGET_DETAIL", "COST_SUM");
            change_sum = new FieldInfo("PRO_COST_TARGET_DETAIL", "CHANGE_SUM");
            // The column is spelled EXCEPT_SUM, and the property name and its FieldChange call use
            // that same spelling. Renaming only one of the three would separate the property from
            // its column.
            except_sum = new FieldInfo("PRO_COST_TARGET_DETAIL", "EXCEPT_SUM");
            remark = new FieldInfo("PRO_COST_TARGET_DETAIL", "REMARK");
        }

        public virtual int ID
        {
            get
            {
                return this.mID;
            }
            set
            {
                this.mID = value;
                // ID is assigned and marked like every other column. Its setter does not guard
                // against reassigning an already-set value.
                base.EntityState.FieldChange("ID");
            }
        }

        public virtual int TARGET_ID
        {
            get
            {
                return this.mTARGET_ID;
            }
            set
            {
                this.mTARGET_ID = value;
                // TARGET_ID, OBJ_ID and ACCOUNT_ID are independent ints. No check here ties a
                // detail row's ids together.
                base.EntityState.FieldChange("TARGET_ID");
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

        public virtual double COST_SUM
        {
            get
            {
                return this.mCOST_SUM;
            }
            set
            {
                // COST_SUM, CHANGE_SUM and EXCEPT_SUM are stored independently with no computation
                // between them. For example, COST_SUM 500.0 and CHANGE_SUM 50.0 leave EXCEPT_SUM
                // at whatever was last assigned, not 550.0.
                this.mCOST_SUM = value;
                base.EntityState.FieldChange("COST_SUM");
            }
        }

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

        public virtual double EXCEPT_SUM
        {
            get
            {
                return this.mEXCEPT_SUM;
            }
            set
            {
                this.mEXCEPT_SUM = value;
                base.EntityState.FieldChange("EXCEPT_SUM");
            }
        }

        public virtual string REMARK
        {
            get
            {
                return this.mREMARK;
            }
            set
            {
                // REMARK is the only string column here. It accepts null or empty text and reports
                // the change the same way as the numeric columns.
                this.mREMARK = value;
                base.EntityState.FieldChange("REMARK");
            }
        }
    }
}
