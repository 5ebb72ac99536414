/*
 * Maps a row of CONTRACT_FEE_APPROVAL_FLOW onto a serializable DataObject. It holds IDs, four
 * double fee amounts, text fields and flag fields. Each setter writes its backing field and then
 * calls EntityState.FieldChange with the column name. The static constructor assigns one FieldInfo
 * per column, in an order that differs from the property order; because each assignment stands
 * alone, that difference has no effect.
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
    public partial class FEE_APPROVAL_FLOW:DataObject, IFEE_APPROVAL_FLOW  // class begin here！
    {
		#region Entity Properties

        /// <summary>
        /// Plain int. A new instance reads 0 here until the setter is called.
        /// </summary>
        public virtual int FEE_APPROVAL_ID
        {
          get { return mFEE_APPROVAL_ID; }
          set 
          {
            mFEE_APPROVAL_ID = value;
            EntityState.FieldChange("FEE_APPROVAL_ID");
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
		

        /// <summary>
        /// Text column with no format check; the setter accepts null or any string.
        /// </summary>
        public virtual string FEE_APPR_DISPLAY_ID
        {
          get { return mFEE_APPR_DISPLAY_ID; }
          set 
          {
            mFEE_APPR_DISPLAY_ID = value;
            EntityState.FieldChange("FEE_APPR_DISPLAY_ID");
          }
        }
		

        /// <summary>
        /// This ID and CONTRACT_ID are independent properties. Setting one does not change or
        /// validate the other.
        /// </summary>
        public virtual int CONTRACT_CHANGE_ID
        {
          get { return mCONTRACT_CHANGE_ID; }
          set 
          {
            mCONTRACT_CHANGE_ID = value;
            EntityState.FieldChange("CONTRACT_CHANGE_ID");
          }
        }
		

        public virtual int CONTRACT_ID
        {
          get { return mCONTRACT_ID; }
          set 
          {
            mCONTRACT_ID = value;
            EntityState.FieldChange("CONTRACT_ID");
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
		

        public virtual string REMARK
        {
          get { return mREMARK; }
          set 
          {
            mREMARK = value;
            EntityState.FieldChange("REMARK");
          }
        }
		

        public virtual int CONTACT_ID
        {
          get { return mCONTACT_ID; }
          set 
          {
            mCONTACT_ID = value;
            EntityState.FieldChange("CONTACT_ID");
          }
        }
		

        public virtual string REVIEW_PRICE_TYPE
        {
          get { return mREVIEW_PRICE_TYPE; }
          set 
          {
            mREVIEW_PRICE_TYPE = value;
            EntityState.FieldChange("REVIEW_PRICE_TYPE");
          }
        }
		

        /// <summary>
        /// The fee columns are doubles, so they are binary floating point. For example, 0.1 + 0.2
        /// compares unequal to 0.3, and sums of these fields should be compared with a tolerance or
        /// rounded.
        /// </summary>
        public virtual double HT_FEE
        {
          get { return mHT_FEE; }
          set 
          {
            mHT_FEE = value;
            EntityState.FieldChange("HT_FEE");
          }
        }
		

        /// <summary>
        /// The column name is spelled "DECLEAR_FEE" in both the setter and the FieldInfo, and the
        /// two must stay identical.
        /// </summary>
        public virtual double DECLEAR_FEE
        {
          get { return mDECLEAR_FEE; }
          set 
          {
            mDECLEAR_FEE = value;
            EntityState.FieldChange("DECLEAR_FEE");
          }
        }
		

        public virtual double CONFIRM_FEE
        {
          get { return mCONFIRM_FEE; }
          set 
          {
            mCONFIRM_FEE = value;
            EntityState.FieldChange("CONFIRM_FEE");
          }
        }
		

        /// <summary>
        /// No relation between CHANGE_FEE and the other fees is enforced here. Each amount is set
        /// and reported on its own.
        /// </summary>
        public virtual double CHANGE_FEE
        {
          get { return mCHANGE_FEE; }
          set 
          {
            mCHANGE_FEE = value;
            EntityState.FieldChange("CHANGE_FEE");
          }
        }
		

        /// <summary>
        /// Free-text column, stored without a check.
        /// </summary>
        public virtual string CHANGE_UNIT
        {
          get { return mCHANGE_UNIT; }
          set 
          {
            mCHANGE_UNIT = value;
            EntityState.FieldChange("CHANGE_UNIT");
          }
        }
		

        public virtual string REVIEW_INSTRUCTIONS
        {
          get { return mREVIEW_INSTRUCTIONS; }
          set 
          {
            mREVIEW_INSTRUCTIONS = value;
            EntityState.FieldChange("REVIEW_INSTRUCTIONS");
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
		

        /// <summary>
        /// The time is held as a string, so ordering or comparing these values compares text, not
        /// dates.
        /// </summary>
        public virtual string OPER_TIME
        {
          get { return mOPER_TIME; }
          set 
          {
            mOPER_TIME = value;
            EntityState.FieldChange("OPER_TIME");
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
		

        public virtual string K2_TIME
        {
          get { return mK2_TIME; }
          set 
          {
            mK2_TIME = value;
            EntityState.FieldChange("K2_TIME");
          }
        }
		

        /// <summary>
        /// The flag is a string, so any value can be assigned and nothing restricts it to a fixed
        /// set.
        /// </summary>
        public virtual string GH_FLAG
        {
          get { return mGH_FLAG; }
          set 
          {
            mGH_FLAG = value;
            EntityState.FieldChange("GH_FLAG");
          }
        }
		

        public virtual string APPROVAL_TYPE
        {
          get { return mAPPROVAL_TYPE; }
          set 
          {
            mAPPROVAL_TYPE = value;
            EntityState.FieldChange("APPROVAL_TYPE");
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

        public FEE_APPROVAL_FLOW()
        { 
        }

        /// <summary>
        /// The CLR runs this once per type, before first use. Its static FieldInfo fields are
        /// shared by all instances and are not serialized with an instance.
        /// </summary>
        static FEE_APPROVAL_FLOW()
        {
            fee_approval_id = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "FEE_APPROVAL_ID");
            fee_appr_display_id = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "FEE_APPR_DISPLAY_ID");
            contract_id = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "CONTRACT_ID");
            contract_change_id = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "CONTRACT_CHANGE_ID");
            obj_id = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "OBJ_ID");
            remark = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "REMARK");
            contact_id = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "CONTACT_ID");
            review_price_type = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "REVIEW_PRICE_TYPE");
            declear_fee = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "DECLEAR_FEE");
            // The order here differs from the property order (DECLEAR_FEE comes before HT_FEE).
            // This is harmless, because nothing depends on the sequence of these assignments.
            ht_fee = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "HT_FEE");
            confirm_fee = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "CONFIRM_FEE");
            change_fee = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "CHANGE_FEE");
            review_instructions = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "REVIEW_INSTRUCTIONS");
            change_unit = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "CHANGE_UNIT");
            oper_id = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "OPER_ID");
            oper_time = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "OPER_TIME");
            k2_flag = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "K2_FLAG");
            k2_time = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "K2_TIME");
            gh_flag = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "GH_FLAG");
            delete_flag = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "DELETE_FLAG");
            approval_type = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "APPROVAL_TYPE");
            processid = new FieldInfo("CONTRACT_FEE_APPROVAL_FLOW", "PROCESSID");
        }

        #endregion

		#region Views
		#endregion
	}
}
