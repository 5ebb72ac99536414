/*
 * Maps a row of the CONTRACT_ACCOUNT_UPDATE table onto a serializable DataObject that has one
 * property per column. Every property follows the same two-step pattern: the getter returns a
 * private backing field, and the setter writes that field and then reports the column name to
 * EntityState. The static constructor builds a FieldInfo for each column from the table name and
 * the column name. Those names match the strings the setters pass to FieldChange, so a renamed
 * column has to be changed in both places.
 */
using System;
using System.Data;
using Smark.Data;
using Smark.Data.Sql;
using Smark.Data.Dialect;
using Smark.Data.Mappings; 


namespace CostSys.DataAccess.Entities.CONTRACT
{
    [Serializable()]
    public partial class ACCOUNT_UPDATE:DataObject, IACCOUNT_UPDATE  // class begin here！
    {
		#region Entity Properties

        /// <summary>
        /// The setter stores the value before it reports the name, so any code that reads the
        /// property after the report sees the new value. The properties are virtual, so a subclass
        /// can override them. An override that skips base.set would also skip the FieldChange call.
        /// </summary>
        public virtual int AU_ID
        {
          get { return mAU_ID; }
          set 
          {
            mAU_ID = value;
            // The report is unconditional: the setter does not compare the new value with the old
            // one. Setting AU_ID to 5 when it already holds 5 still reports "AU_ID".
            EntityState.FieldChange("AU_ID");
          }
        }
		

        /// <summary>
        /// Nothing is validated here; null, an empty string or text of any length is stored as
        /// given.
        /// </summary>
        public virtual string AU_DISPLAY_ID
        {
          get { return mAU_DISPLAY_ID; }
          set 
          {
            mAU_DISPLAY_ID = value;
            EntityState.FieldChange("AU_DISPLAY_ID");
          }
        }
		

        public virtual int OBJ_ID
        {
          get { return mOBJ_ID; }
          set 
          {
            mOBJ_ID = value;
            EntityState.FieldChange("OBJ_ID");
          }
        }
		

        public virtual int COMPANY_ID
        {
          get { return mCOMPANY_ID; }
          set 
          {
            mCOMPANY_ID = value;
            EntityState.FieldChange("COMPANY_ID");
          }
        }
		

        /// <summary>
        /// Plain int with no range check. A column of the same name also appears in REQUESTPAY_HR.
        /// </summary>
        public virtual int REQUESTPAY_ID
        {
          get { return mREQUESTPAY_ID; }
          set 
          {
            mREQUESTPAY_ID = value;
            EntityState.FieldChange("REQUESTPAY_ID");
          }
        }
		

        /// <summary>
        /// The OLD_ columns and their current counterparts are separate fields with separate change
        /// names. Setting PARTNER_UNIT leaves OLD_PARTNER_UNIT untouched, so callers must set both
        /// if they need both.
        /// </summary>
        public virtual string OLD_PARTNER_UNIT
        {
          get { return mOLD_PARTNER_UNIT; }
          set 
          {
            mOLD_PARTNER_UNIT = value;
            EntityState.FieldChange("OLD_PARTNER_UNIT");
          }
        }
		

        public virtual string OLD_BANK_ACCOUNT
        {
          get { return mOLD_BANK_ACCOUNT; }
          set 
          {
            mOLD_BANK_ACCOUNT = value;
            EntityState.FieldChange("OLD_BANK_ACCOUNT");
          }
        }
		

        /// <summary>
        /// The change name is "OLD_CARDNO", while the current value uses "PARTNER_CARD_NO". Each
        /// string has to match its own FieldInfo column exactly.
        /// </summary>
        public virtual string OLD_CARDNO
        {
          get { return mOLD_CARDNO; }
          set 
          {
            mOLD_CARDNO = value;
            EntityState.FieldChange("OLD_CARDNO");
          }
        }
		

        public virtual string PARTNER_UNIT
        {
          get { return mPARTNER_UNIT; }
          set 
          {
            mPARTNER_UNIT = value;
            EntityState.FieldChange("PARTNER_UNIT");
          }
        }
		

        public virtual string BANK_ACCOUNT
        {
          get { return mBANK_ACCOUNT; }
          set 
          {
            mBANK_ACCOUNT = value;
            EntityState.FieldChange("BANK_ACCOUNT");
          }
        }
		

        public virtual string PARTNER_CARD_NO
        {
          get { return mPARTNER_CARD_NO; }
          set 
          {
            mPARTNER_CARD_NO = value;
            EntityState.FieldChange("PARTNER_CARD_NO");
          }
        }
		

        public virtual string K2_FLAG
        {
          get { return mK2_FLAG; }
          set 
          {
            mK2_FLAG = value;
            EntityState.FieldChange("K2_FLAG");
          }
        }
		

        /// <summary>
        /// The time is held as a string, so no parsing or format check happens here; whatever text
        /// the caller assigns is kept.
        /// </summary>
        public virtual string K2_TIME
        {
          get { return mK2_TIME; }
          set 
          {
            mK2_TIME = value;
            EntityState.FieldChange("K2_TIME");
          }
        }
		

        public virtual int OPER_ID
        {
          get { return mOPER_ID; }
          set 
          {
            mOPER_ID = value;
            EntityState.FieldChange("OPER_ID");
          }
        }
		

        public virtual string OPER_TIME
        {
          get { return mOPER_TIME; }
          set 
          {
            mOPER_TIME = value;
            EntityState.FieldChange("OPER_TIME");
          }
        }
		

        public virtual string DELETE_FLAG
        {
          get { return mDELETE_FLAG; }
          set 
          {
            mDELETE_FLAG = value;
            EntityState.FieldChange("DELETE_FLAG");
          }
        }
		

        public virtual string JBLX
        {
          get { return mJBLX; }
          set 
          {
            mJBLX = value;
            EntityState.FieldChange("JBLX");
          }
        }
		

        public virtual string PROCESSID
        {
          get { return mPROCESSID; }
          set 
          {
            mPROCESSID = value;
            EntityState.FieldChange("PROCESSID");
          }
        }
		

        #endregion
 
        #region Foreign Properties
 
        #endregion
 
        #region Constructors

        /// <summary>
        /// The constructor calls no setter, so creating an instance reports no field change.
        /// </summary>
        public ACCOUNT_UPDATE()
        { 
        }

        /// <summary>
        /// The CLR runs this once, before the first use of the type. The FieldInfo objects are
        /// static and are not part of the instance data that [Serializable] covers.
        /// </summary>
        static ACCOUNT_UPDATE()
        {
            au_id = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "AU_ID");
            au_display_id = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "AU_DISPLAY_ID");
            obj_id = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "OBJ_ID");
            company_id = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "COMPANY_ID");
            requestpay_id = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "REQUESTPAY_ID");
            old_partner_unit = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "OLD_PARTNER_UNIT");
            old_bank_account = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "OLD_BANK_ACCOUNT");
            old_cardno = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "OLD_CARDNO");
            partner_unit = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "PARTNER_UNIT");
            bank_account = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "BANK_ACCOUNT");
            partner_card_no = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "PARTNER_CARD_NO");
            k2_flag = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "K2_FLAG");
            k2_time = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "K2_TIME");
            oper_id = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "OPER_ID");
            oper_time = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "OPER_TIME");
            delete_flag = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "DELETE_FLAG");
            jblx = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "JBLX");
            processid = new FieldInfo("CONTRACT_ACCOUNT_UPDATE", "PROCESSID");
        }

        #endregion

		#region Views
		#endregion
	}
}
