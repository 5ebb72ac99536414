/*
 * Maps a row of CONTRACT_REQUESTPAY_HR onto the serializable DataObject REQUESTPAY_HR, with one
 * virtual property per column. Each setter assigns its backing field first and then reports the
 * column name through EntityState.FieldChange, even when the value is unchanged. The static
 * constructor creates one FieldInfo per column with the table name. Those column strings match the
 * setters' strings, and the two sets must stay in step when a column is added or renamed.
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
    public partial class REQUESTPAY_HR:DataObject, IREQUESTPAY_HR  // class begin here！
    {
		#region Entity Properties

        /// <summary>
        /// Plain int. A new instance reads 0 here until assigned.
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
		

        public virtual string REQUESTPAY_DISPLAY_ID
        {
          get { return mREQUESTPAY_DISPLAY_ID; }
          set 
          {
            mREQUESTPAY_DISPLAY_ID = value;
            EntityState.FieldChange("REQUESTPAY_DISPLAY_ID");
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
        /// CONTRACT_ID and NO_CONTRACT_FLAG are stored independently. The setter does not check
        /// that they agree, for example a flag set together with a non-zero CONTRACT_ID.
        /// </summary>
        public virtual int CONTRACT_ID
        {
          get { return mCONTRACT_ID; }
          set 
          {
            mCONTRACT_ID = value;
            EntityState.FieldChange("CONTRACT_ID");
          }
        }
		

        public virtual string NO_CONTRACT_FLAG
        {
          get { return mNO_CONTRACT_FLAG; }
          set 
          {
            mNO_CONTRACT_FLAG = value;
            EntityState.FieldChange("NO_CONTRACT_FLAG");
          }
        }
		

        public virtual string REQUESTPAY_TYPE
        {
          get { return mREQUESTPAY_TYPE; }
          set 
          {
            mREQUESTPAY_TYPE = value;
            EntityState.FieldChange("REQUESTPAY_TYPE");
          }
        }
		

        public virtual string SUBITEM
        {
          get { return mSUBITEM; }
          set 
          {
            mSUBITEM = value;
            EntityState.FieldChange("SUBITEM");
          }
        }
		

        /// <summary>
        /// The ID is held as a string, so leading zeros survive as given. "00123" and "123" are
        /// different values.
        /// </summary>
        public virtual string SUPPLY_SAP_ID
        {
          get { return mSUPPLY_SAP_ID; }
          set 
          {
            mSUPPLY_SAP_ID = value;
            EntityState.FieldChange("SUPPLY_SAP_ID");
          }
        }
		

        /// <summary>
        /// Type and name are separate properties, for both the HS_ and the SZ_ pairs. Setting a
        /// type does not set or look up its name.
        /// </summary>
        public virtual string HS_TYPE
        {
          get { return mHS_TYPE; }
          set 
          {
            mHS_TYPE = value;
            EntityState.FieldChange("HS_TYPE");
          }
        }
		

        public virtual string HS_NAME
        {
          get { return mHS_NAME; }
          set 
          {
            mHS_NAME = value;
            EntityState.FieldChange("HS_NAME");
          }
        }
		

        public virtual string SZ_TYPE
        {
          get { return mSZ_TYPE; }
          set 
          {
            mSZ_TYPE = value;
            EntityState.FieldChange("SZ_TYPE");
          }
        }
		

        public virtual string SZ_NAME
        {
          get { return mSZ_NAME; }
          set 
          {
            mSZ_NAME = value;
            EntityState.FieldChange("SZ_NAME");
          }
        }
		

        public virtual string PAYMENT_TYPE
        {
          get { return mPAYMENT_TYPE; }
          set 
          {
            mPAYMENT_TYPE = value;
            EntityState.FieldChange("PAYMENT_TYPE");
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
		

        /// <summary>
        /// REAL_SUM is a double, so amounts are binary floating point. For example, 0.1 is not
        /// stored exactly, and a total built from many of these may differ in its last digits.
        /// </summary>
        public virtual double REAL_SUM
        {
          get { return mREAL_SUM; }
          set 
          {
            mREAL_SUM = value;
            EntityState.FieldChange("REAL_SUM");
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
        /// A string rather than a date type. No parsing happens, and text comparison decides any
        /// ordering.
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

        public REQUESTPAY_HR()
        { 
        }

        /// <summary>
        /// Runs once before the first use of REQUESTPAY_HR. Each assignment is independent, so
        /// adding a column means one new line here plus a matching property.
        /// </summary>
        static REQUESTPAY_HR()
        {
            requestpay_id = new FieldInfo("CONTRACT_REQUESTPAY_HR", "REQUESTPAY_ID");
            requestpay_display_id = new FieldInfo("CONTRACT_REQUESTPAY_HR", "REQUESTPAY_DISPLAY_ID");
            obj_id = new FieldInfo("CONTRACT_REQUESTPAY_HR", "OBJ_ID");
            company_id = new FieldInfo("CONTRACT_REQUESTPAY_HR", "COMPANY_ID");
            contract_id = new FieldInfo("CONTRACT_REQUESTPAY_HR", "CONTRACT_ID");
            no_contract_flag = new FieldInfo("CONTRACT_REQUESTPAY_HR", "NO_CONTRACT_FLAG");
            requestpay_type = new FieldInfo("CONTRACT_REQUESTPAY_HR", "REQUESTPAY_TYPE");
            subitem = new FieldInfo("CONTRACT_REQUESTPAY_HR", "SUBITEM");
            supply_sap_id = new FieldInfo("CONTRACT_REQUESTPAY_HR", "SUPPLY_SAP_ID");
            hs_type = new FieldInfo("CONTRACT_REQUESTPAY_HR", "HS_TYPE");
            hs_name = new FieldInfo("CONTRACT_REQUESTPAY_HR", "HS_NAME");
            sz_type = new FieldInfo("CONTRACT_REQUESTPAY_HR", "SZ_TYPE");
            sz_name = new FieldInfo("CONTRACT_REQUESTPAY_HR", "SZ_NAME");
            payment_type = new FieldInfo("CONTRACT_REQUESTPAY_HR", "PAYMENT_TYPE");
            partner_unit = new FieldInfo("CONTRACT_REQUESTPAY_HR", "PARTNER_UNIT");
            real_sum = new FieldInfo("CONTRACT_REQUESTPAY_HR", "REAL_SUM");
            remark = new FieldInfo("CONTRACT_REQUESTPAY_HR", "REMARK");
            k2_flag = new FieldInfo("CONTRACT_REQUESTPAY_HR", "K2_FLAG");
            k2_time = new FieldInfo("CONTRACT_REQUESTPAY_HR", "K2_TIME");
            oper_id = new FieldInfo("CONTRACT_REQUESTPAY_HR", "OPER_ID");
            oper_time = new FieldInfo("CONTRACT_REQUESTPAY_HR", "OPER_TIME");
            delete_flag = new FieldInfo("CONTRACT_REQUESTPAY_HR", "DELETE_FLAG");
            jblx = new FieldInfo("CONTRACT_REQUESTPAY_HR", "JBLX");
            processid = new FieldInfo("CONTRACT_REQUESTPAY_HR", "PROCESSID");
        }

        #endregion

		#region Views
		#endregion
	}
}
