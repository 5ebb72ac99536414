/*
 * Maps one row of the CONTRACT_PAY table to an object used through Smark.Data. Each public
 * property reads or writes a private backing field. Every setter stores the value and then reports
 * that property's column name to EntityState, so the object keeps a record of which columns were
 * assigned. The static constructor builds one FieldInfo per column, pairing the table name with
 * the column name. The runtime runs it once, before the type is first used. Properties are virtual
 * and the class is partial and marked Serializable, so instances can pass through the runtime's
 * serializers.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
	/// <summary>
	/// PAY DataObject.
	/// </summary>
	[Serializable()]
	public partial class PAY : DataObject, IPAY
	{

		#region Public instance properties.

		/// <summary>
		/// PAY_ID.
		/// </summary>
		public virtual int PAY_ID 
		{
			// Getters return the backing field as it stands, with no loading, conversion or null
			// handling of their own.
			get 
			{ 
				return mPAY_ID;
			}
			// Each setter works in a fixed order: store the value, then flag the column. The flag
			// is raised on every assignment, even when the new value equals the old one. For
			// example, setting PAY_ID to 5 twice in a row produces two FieldChange("PAY_ID")
			// calls.
			set 
			{ 
				mPAY_ID = @value;
				// The string passed here is the column name, and it equals the second argument
				// given to FieldInfo for this column in the static constructor. If a column is
				// renamed, the property, this string and that FieldInfo line have to change
				// together. Otherwise change tracking and the field map will name different
				// columns.
				EntityState.FieldChange("PAY_ID");
			}

		}

		/// <summary>
		/// PAY_DISPLAY_ID.
		/// </summary>
		public virtual string PAY_DISPLAY_ID 
		{
			get 
			{ 
				return mPAY_DISPLAY_ID;
			}
			set 
			{ 
				mPAY_DISPLAY_ID = @value;
				// The display identifier is held as free text next to the numeric PAY_ID. Nothing
				// here checks its format or uniqueness.
				EntityState.FieldChange("PAY_DISPLAY_ID");
			}

		}

		/// <summary>
		/// OBJ_ID.
		/// </summary>
		public virtual int OBJ_ID 
		{
			get 
			{ 
				return mOBJ_ID;
			}
			set 
			{ 
				mOBJ_ID = @value;
				EntityState.FieldChange("OBJ_ID");
			}

		}

		/// <summary>
		/// COMPANY_ID.
		/// </summary>
		public virtual int COMPANY_ID 
		{
			get 
			{ 
				return mCOMPANY_ID;
			}
			set 
			{ 
				mCOMPANY_ID = @value;
				EntityState.FieldChange("COMPANY_ID");
			}

		}

		/// <summary>
		/// URGENT_FLAG.
		/// </summary>
		public virtual string URGENT_FLAG 
		{
			get 
			{ 
				return mURGENT_FLAG;
			}
			set 
			{ 
				// Flag columns such as URGENT_FLAG, CONTRACT_REQUEST_FLAG, ERP_FLAG, DELETE_FLAG
				// and K2_FLAG are plain strings. Any value, including null or an empty string, is
				// stored as given, and this class enforces no set of allowed codes.
				mURGENT_FLAG = @value;
				EntityState.FieldChange("URGENT_FLAG");
			}

		}

		/// <summary>
		/// CONTRACT_REQUEST_FLAG.
		/// </summary>
		public virtual string CONTRACT_REQUEST_FLAG 
		{
			get 
			{ 
				return mCONTRACT_REQUEST_FLAG;
			}
			set 
			{ 
				mCONTRACT_REQUEST_FLAG = @value;
				EntityState.FieldChange("CONTRACT_REQUEST_FLAG");
			}

		}

		/// <summary>
		/// REQUESTPAY_ID.
		/// </summary>
		public virtual int REQUESTPAY_ID 
		{
			get 
			{ 
				return mREQUESTPAY_ID;
			}
			set 
			{ 
				mREQUESTPAY_ID = @value;
				EntityState.FieldChange("REQUESTPAY_ID");
			}

		}

		/// <summary>
		/// ERP_FLAG.
		/// </summary>
		public virtual string ERP_FLAG 
		{
			get 
			{ 
				return mERP_FLAG;
			}
			set 
			{ 
				mERP_FLAG = @value;
				EntityState.FieldChange("ERP_FLAG");
			}

		}

		/// <summary>
		/// PARTNER_UNIT.
		/// </summary>
		public virtual string PARTNER_UNIT 
		{
			get 
			{ 
				return mPARTNER_UNIT;
			}
			set 
			{ 
				mPARTNER_UNIT = @value;
				EntityState.FieldChange("PARTNER_UNIT");
			}

		}

		/// <summary>
		/// BANK_ACCOUNT.
		/// </summary>
		public virtual string BANK_ACCOUNT 
		{
			get 
			{ 
				return mBANK_ACCOUNT;
			}
			set 
			{ 
				// Account and card numbers are strings, so leading zeros and digit runs longer
				// than any integer type are kept exactly as entered.
				mBANK_ACCOUNT = @value;
				EntityState.FieldChange("BANK_ACCOUNT");
			}

		}

		/// <summary>
		/// PARTNER_CARD_NO.
		/// </summary>
		public virtual string PARTNER_CARD_NO 
		{
			get 
			{ 
				return mPARTNER_CARD_NO;
			}
			set 
			{ 
				mPARTNER_CARD_NO = @value;
				EntityState.FieldChange("PARTNER_CARD_NO");
			}

		}

		/// <summary>
		/// FUND_TYPE.
		/// </summary>
		public virtual string FUND_TYPE 
		{
			get 
			{ 
				return mFUND_TYPE;
			}
			set 
			{ 
				mFUND_TYPE = @value;
				EntityState.FieldChange("FUND_TYPE");
			}

		}

		/// <summary>
		/// INOUT_ACCOUNT.
		/// </summary>
		public virtual string INOUT_ACCOUNT 
		{
			get 
			{ 
				return mINOUT_ACCOUNT;
			}
			set 
			{ 
				mINOUT_ACCOUNT = @value;
				EntityState.FieldChange("INOUT_ACCOUNT");
			}

		}

		/// <summary>
		/// REMARK.
		/// </summary>
		public virtual string REMARK 
		{
			get 
			{ 
				return mREMARK;
			}
			set 
			{ 
				mREMARK = @value;
				EntityState.FieldChange("REMARK");
			}

		}

		/// <summary>
		/// OPER_ID.
		/// </summary>
		public virtual int OPER_ID 
		{
			get 
			{ 
				return mOPER_ID;
			}
			set 
			{ 
				mOPER_ID = @value;
				EntityState.FieldChange("OPER_ID");
			}

		}

		/// <summary>
		/// OPER_TIME.
		/// </summary>
		public virtual string OPER_TIME 
		{
			get 
			{ 
				return mOPER_TIME;
			}
			set 
			{ 
				// OPER_TIME is a string, so the timestamp keeps whatever text format the caller
				// supplies. Nothing parses or validates it, and any ordering on it is textual.
				mOPER_TIME = @value;
				EntityState.FieldChange("OPER_TIME");
			}

		}

		/// <summary>
		/// PAY_SUM.
		/// </summary>
		public virtual double PAY_SUM 
		{
			get 
			{ 
				return mPAY_SUM;
			}
			set 
			{ 
				// PAY_SUM is a double. No rounding, sign check or range check is applied on
				// assignment.
				mPAY_SUM = @value;
				EntityState.FieldChange("PAY_SUM");
			}

		}

		/// <summary>
		/// DELETE_FLAG.
		/// </summary>
		public virtual string DELETE_FLAG 
		{
			get 
			{ 
				return mDELETE_FLAG;
			}
			set 
			{ 
				mDELETE_FLAG = @value;
				EntityState.FieldChange("DELETE_FLAG");
			}

		}

		/// <summary>
		/// K2_FLAG.
		/// </summary>
		public virtual string K2_FLAG 
		{
			get 
			{ 
				return mK2_FLAG;
			}
			set 
			{ 
				mK2_FLAG = @value;
				EntityState.FieldChange("K2_FLAG");
			}

		}

		/// <summary>
		/// K2_TIME.
		/// </summary>
		public virtual string K2_TIME 
		{
			get 
			{ 
				return mK2_TIME;
			}
			set 
			{ 
				// K2_TIME, like OPER_TIME, is stored as text with no date parsing.
				mK2_TIME = @value;
				EntityState.FieldChange("K2_TIME");
			}

		}

		/// <summary>
		/// HS_TYPE.
		/// </summary>
		public virtual string HS_TYPE 
		{
			get 
			{ 
				return mHS_TYPE;
			}
			set 
			{ 
				mHS_TYPE = @value;
				EntityState.FieldChange("HS_TYPE");
			}

		}

		/// <summary>
		/// HS_NAME.
		/// </summary>
		public virtual string HS_NAME 
		{
			get 
			{ 
				return mHS_NAME;
			}
			set 
			{ 
				mHS_NAME = @value;
				EntityState.FieldChange("HS_NAME");
			}

		}

		/// <summary>
		/// JS_TYPE.
		/// </summary>
		public virtual string JS_TYPE 
		{
			get 
			{ 
				return mJS_TYPE;
			}
			set 
			{ 
				mJS_TYPE = @value;
				EntityState.FieldChange("JS_TYPE");
			}

		}

		/// <summary>
		/// INOUT_NAME.
		/// </summary>
		public virtual string INOUT_NAME 
		{
			get 
			{ 
				return mINOUT_NAME;
			}
			set 
			{ 
				mINOUT_NAME = @value;
				EntityState.FieldChange("INOUT_NAME");
			}

		}

		/// <summary>
		/// PARTNER_UNIT_CODE.
		/// </summary>
		public virtual string PARTNER_UNIT_CODE 
		{
			get 
			{ 
				return mPARTNER_UNIT_CODE;
			}
			set 
			{ 
				mPARTNER_UNIT_CODE = @value;
				EntityState.FieldChange("PARTNER_UNIT_CODE");
			}

		}

		/// <summary>
		/// CONTRACTCODE.
		/// </summary>
		public virtual string CONTRACTCODE 
		{
			get 
			{ 
				return mCONTRACTCODE;
			}
			set 
			{ 
				mCONTRACTCODE = @value;
				EntityState.FieldChange("CONTRACTCODE");
			}

		}

		/// <summary>
		/// DEPTCODE.
		/// </summary>
		public virtual string DEPTCODE 
		{
			get 
			{ 
				return mDEPTCODE;
			}
			set 
			{ 
				mDEPTCODE = @value;
				EntityState.FieldChange("DEPTCODE");
			}

		}

        /// <summary>
        /// 代垫——收款单位.
        /// </summary>
        public virtual string DK_PARTNER_UNIT
        {
            get
            {
                return mDK_PARTNER_UNIT;
            }
            set
            {
                // The three DK_ properties run parallel to PARTNER_UNIT, BANK_ACCOUNT and
                // PARTNER_CARD_NO. They are tracked as separate columns, and assigning one never
                // touches its counterpart.
                mDK_PARTNER_UNIT = @value;
                EntityState.FieldChange("DK_PARTNER_UNIT");
            }
        }

        /// <summary>
        /// 代垫——银行账号.
        /// </summary>
        public virtual string DK_BANK_ACCOUNT
        {
            get
            {
                return mDK_BANK_ACCOUNT;
            }
            set
            {
                mDK_BANK_ACCOUNT = @value;
                EntityState.FieldChange("DK_BANK_ACCOUNT");
            }
        }

        /// <summary>
        /// 代垫——银行卡号.
        /// </summary>
        public virtual string DK_PARTNER_CARD_NO
        {
            get
            {
                return mDK_PARTNER_CARD_NO;
            }
            set
            {
                mDK_PARTNER_CARD_NO = @value;
                EntityState.FieldChange("DK_PARTNER_CARD_NO");
            }
        }

        /// <summary>
        /// 增值税税率.
        /// </summary>
        public virtual string TAXRATE
        {
            get
            {
                return mTAXRATE;
            }
            set
            {
                // TAXRATE is held as a string while TAXAMOUNT is a double. The rate is not
                // converted to a number here, so any arithmetic with it needs parsing first.
                mTAXRATE = @value;
                EntityState.FieldChange("TAXRATE");
            }
        }

        /// <summary>
        /// 增值税金额.
        /// </summary>
        public virtual double TAXAMOUNT
        {
            get
            {
                return mTAXAMOUNT;
            }
            set
            {
                // TAXAMOUNT is stored as assigned. Nothing here derives it from TAXRATE or
                // PAY_SUM, so updating PAY_SUM leaves TAXAMOUNT unchanged.
                mTAXAMOUNT = @value;
                EntityState.FieldChange("TAXAMOUNT");
            }
        }

        /// <summary>
        /// 流程ID.
        /// </summary>
        public virtual string PROCESSID
        {
            get
            {
                return mPROCESSID;
            }
            set
            {
                mPROCESSID = @value;
                EntityState.FieldChange("PROCESSID");
            }
        }

        /// <summary>
        /// PAYMENT_TYPE_ID.
        /// </summary>
        public virtual string PAYMENT_TYPE_ID
        {
            get
            {
                return mPAYMENT_TYPE_ID;
            }
            set
            {
                // Unlike PAY_ID, OBJ_ID, COMPANY_ID, REQUESTPAY_ID and OPER_ID, which are ints,
                // PAYMENT_TYPE_ID is a string, so it is stored and compared as text.
                mPAYMENT_TYPE_ID = @value;
                EntityState.FieldChange("PAYMENT_TYPE_ID");
            }
        }

		#endregion

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PAY() 
		{}

		/// <summary>
		/// Static constructor.
		/// </summary>
		static PAY()
		{
			// Each line pairs the table name CONTRACT_PAY with one column name. There are 34
			// lines, one for each property above. They run exactly once, when the runtime executes
			// this static constructor before the first access to PAY.
			pay_id = new FieldInfo("CONTRACT_PAY", "PAY_ID");
			pay_display_id = new FieldInfo("CONTRACT_PAY", "PAY_DISPLAY_ID");
			obj_id = new FieldInfo("CONTRACT_PAY", "OBJ_ID");
			company_id = new FieldInfo("CONTRACT_PAY", "COMPANY_ID");
			urgent_flag = new FieldInfo("CONTRACT_PAY", "URGENT_FLAG");
			contract_request_flag = new FieldInfo("CONTRACT_PAY", "CONTRACT_REQUEST_FLAG");
			requestpay_id = new FieldInfo("CONTRACT_PAY", "REQUESTPAY_ID");
			erp_flag = new FieldInfo("CONTRACT_PAY", "ERP_FLAG");
			partner_unit = new FieldInfo("CONTRACT_PAY", "PARTNER_UNIT");
			bank_account = new FieldInfo("CONTRACT_PAY", "BANK_ACCOUNT");
			partner_card_no = new FieldInfo("CONTRACT_PAY", "PARTNER_CARD_NO");
			fund_type = new FieldInfo("CONTRACT_PAY", "FUND_TYPE");
			inout_account = new FieldInfo("CONTRACT_PAY", "INOUT_ACCOUNT");
			remark = new FieldInfo("CONTRACT_PAY", "REMARK");
			oper_id = new FieldInfo("CONTRACT_PAY", "OPER_ID");
			oper_time = new FieldInfo("CONTRACT_PAY", "OPER_TIME");
			pay_sum = new FieldInfo("CONTRACT_PAY", "PAY_SUM");
			delete_flag = new FieldInfo("CONTRACT_PAY", "DELETE_FLAG");
			k2_flag = new FieldInfo("CONTRACT_PAY", "K2_FLAG");
			k2_time = new FieldInfo("CONTRACT_PAY", "K2_TIME");
			hs_type = new FieldInfo("CONTRACT_PAY", "HS_TYPE");
			hs_name = new FieldInfo("CONTRACT_PAY", "HS_NAME");
			js_type = new FieldInfo("CONTRACT_PAY", "JS_TYPE");
			inout_name = new FieldInfo("CONTRACT_PAY", "INOUT_NAME");
			partner_unit_code = new FieldInfo("CONTRACT_PAY", "PARTNER_UNIT_CODE");
			deptcode = new FieldInfo("CONTRACT_PAY", "DEPTCODE");
			contractcode = new FieldInfo("CONTRACT_PAY", "CONTRACTCODE");
			dk_partner_unit = new FieldInfo("CONTRACT_PAY", "DK_PARTNER_UNIT");
			dk_bank_account = new FieldInfo("CONTRACT_PAY", "DK_BANK_ACCOUNT");
			dk_partner_card_no = new FieldInfo("CONTRACT_PAY", "DK_PARTNER_CARD_NO");
			taxrate = new FieldInfo("CONTRACT_PAY", "TAXRATE");
			taxamount = new FieldInfo("CONTRACT_PAY", "TAXAMOUNT");
			processid = new FieldInfo("CONTRACT_PAY", "PROCESSID");
			payment_type_id = new FieldInfo("CONTRACT_PAY", "PAYMENT_TYPE_ID");
		}
	}
}
