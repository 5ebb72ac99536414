/*
 * Maps rows of the CONTRACT_PAY_BILL table to PAY_BILL objects for Smark.Data. Each property wraps
 * a backing field. Each setter stores the value and then reports the column name to EntityState,
 * which records the assigned columns for the object. The static constructor runs once per type and
 * creates a FieldInfo for each of the twenty columns, all naming CONTRACT_PAY_BILL. Besides its
 * own GLIDE_NO, a row holds a PAY_ID integer, bill details, acceptor account data, and rate and
 * money figures stored as doubles.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
	/// <summary>
	/// PAY_BILL DataObject.
	/// </summary>
	[Serializable()]
	public partial class PAY_BILL : DataObject, IPAY_BILL
	{

		#region Public instance properties.

		/// <summary>
		/// GLIDE_NO.
		/// </summary>
		public virtual int GLIDE_NO 
		{
			get 
			{ 
				return mGLIDE_NO;
			}
			set 
			{ 
				mGLIDE_NO = @value;
				// Every assignment flags the column, even when it repeats the current value.
				EntityState.FieldChange("GLIDE_NO");
			}

		}

		/// <summary>
		/// PAY_ID.
		/// </summary>
		public virtual int PAY_ID 
		{
			get 
			{ 
				return mPAY_ID;
			}
			set 
			{ 
				// The PAY_ID property has the same name as the PAY_ID property of PAY. This class
				// only holds the integer and does not load or check a matching PAY object.
				mPAY_ID = @value;
				EntityState.FieldChange("PAY_ID");
			}

		}

		/// <summary>
		/// BILL_TYPE.
		/// </summary>
		public virtual string BILL_TYPE 
		{
			get 
			{ 
				return mBILL_TYPE;
			}
			set 
			{ 
				mBILL_TYPE = @value;
				EntityState.FieldChange("BILL_TYPE");
			}

		}

		/// <summary>
		/// BILL_NUMBER.
		/// </summary>
		public virtual string BILL_NUMBER 
		{
			get 
			{ 
				return mBILL_NUMBER;
			}
			set 
			{ 
				// BILL_NUMBER is a string, so numbers with leading zeros or letters survive
				// unchanged.
				mBILL_NUMBER = @value;
				EntityState.FieldChange("BILL_NUMBER");
			}

		}

		/// <summary>
		/// BILL_FEE.
		/// </summary>
		public virtual double BILL_FEE 
		{
			get 
			{ 
				return mBILL_FEE;
			}
			set 
			{ 
				// BILL_FEE is a double, stored without rounding or a sign check.
				mBILL_FEE = @value;
				EntityState.FieldChange("BILL_FEE");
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
        /// BILL_DATE.
        /// </summary>
        public virtual string BILL_DATE
        {
            get
            {
                return mBILL_DATE;
            }
            set
            {
                // BILL_DATE is text. No date parsing or validation happens on assignment, so any
                // ordering on it is textual.
                mBILL_DATE = @value;
                EntityState.FieldChange("BILL_DATE");
            }

        }

        /// <summary>
        /// ACCEPTOR.
        /// </summary>
        public virtual string ACCEPTOR
        {
            get
            {
                return mACCEPTOR;
            }
            set
            {
                mACCEPTOR = @value;
                EntityState.FieldChange("ACCEPTOR");
            }

        }

        /// <summary>
        /// ACCEPTOR_ACCOUNT.
        /// </summary>
        public virtual string ACCEPTOR_ACCOUNT
        {
            get
            {
                return mACCEPTOR_ACCOUNT;
            }
            set
            {
                // ACCEPTOR_ACCOUNT, ACCEPTOR_BANKNAME and ACCEPTOR_CARD are independent strings.
                // Setting one does not fill in or clear the others.
                mACCEPTOR_ACCOUNT = @value;
                EntityState.FieldChange("ACCEPTOR_ACCOUNT");
            }

        }

        /// <summary>
        /// ACCEPTOR_BANKNAME.
        /// </summary>
        public virtual string ACCEPTOR_BANKNAME
        {
            get
            {
                return mACCEPTOR_BANKNAME;
            }
            set
            {
                mACCEPTOR_BANKNAME = @value;
                EntityState.FieldChange("ACCEPTOR_BANKNAME");
            }

        }

        /// <summary>
        /// ACCEPTOR_CARD.
        /// </summary>
        public virtual string ACCEPTOR_CARD
        {
            get
            {
                return mACCEPTOR_CARD;
            }
            set
            {
                mACCEPTOR_CARD = @value;
                EntityState.FieldChange("ACCEPTOR_CARD");
            }

        }

        /// <summary>
        /// BILL_NAME.
        /// </summary>
        public virtual string BILL_NAME
        {
            get
            {
                return mBILL_NAME;
            }
            set
            {
                mBILL_NAME = @value;
                EntityState.FieldChange("BILL_NAME");
            }

        }

        /// <summary>
        /// 履约保证金比率.
        /// </summary>
        public virtual double SECURITY_RATE
        {
            get
            {
                return mSECURITY_RATE;
            }
            set
            {
                // SECURITY_RATE and SECURITY_MONEY are stored independently, and setting the rate
                // does not recompute the money. For example, setting SECURITY_RATE twice raises
                // two FieldChange calls for SECURITY_RATE and none for SECURITY_MONEY.
                mSECURITY_RATE = @value;
                EntityState.FieldChange("SECURITY_RATE");
            }
        }
        /// <summary>
        /// 履约保证金金额.
        /// </summary>
        public virtual double SECURITY_MONEY
        {
            get
            {
                return mSECURITY_MONEY;
            }
            set
            {
                mSECURITY_MONEY = @value;
                EntityState.FieldChange("SECURITY_MONEY");
            }
        }
        /// <summary>
        /// 敞口金额.
        /// </summary>
        public virtual double EXPOSURE_MONEY
        {
            get
            {
                return mEXPOSURE_MONEY;
            }
            set
            {
                // EXPOSURE_MONEY is also stored as given. Nothing here derives it from BILL_FEE or
                // SECURITY_MONEY, so keeping those figures consistent is up to the caller.
                mEXPOSURE_MONEY = @value;
                EntityState.FieldChange("EXPOSURE_MONEY");
            }
        }
        /// <summary>
        /// 手续费率.
        /// </summary>
        public virtual double POUNDAGE_RATE
        {
            get
            {
                return mPOUNDAGE_RATE;
            }
            set
            {
                // POUNDAGE_RATE and POUNDAGE_MONEY follow the same rule as the security pair. Each
                // is assigned on its own, and neither updates the other.
                mPOUNDAGE_RATE = @value;
                EntityState.FieldChange("POUNDAGE_RATE");
            }
        }
        /// <summary>
        /// 手续费.
        /// </summary>
        public virtual double POUNDAGE_MONEY
        {
            get
            {
                return mPOUNDAGE_MONEY;
            }
            set
            {
                mPOUNDAGE_MONEY = @value;
                EntityState.FieldChange("POUNDAGE_MONEY");
            }
        }

        /// <summary>
        /// 银行承兑汇票--银行承兑汇票业务类别.
        /// </summary>
        public virtual string BUSINESSTYPE
        {
            get
            {
                return mBUSINESSTYPE;
            }
            set
            {
                // BUSINESSTYPE and TYPENO are free strings. Their codes are not validated here,
                // and null or empty values are stored as given.
                mBUSINESSTYPE = @value;
                EntityState.FieldChange("BUSINESSTYPE");
            }

        }

        /// <summary>
        /// 银行承兑汇票--银行承兑汇票的唯一标记类型.
        /// </summary>
        public virtual string TYPENO
        {
            get
            {
                return mTYPENO;
            }
            set
            {
                mTYPENO = @value;
                EntityState.FieldChange("TYPENO");
            }

        }

		#endregion

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PAY_BILL() 
		{}

		/// <summary>
		/// Static constructor.
		/// </summary>
		static PAY_BILL()
		{
			// These twenty assignments mirror the twenty properties one for one. Each column
			// string must match the name that property's setter passes to FieldChange.
			glide_no = new FieldInfo("CONTRACT_PAY_BILL", "GLIDE_NO");
			pay_id = new FieldInfo("CONTRACT_PAY_BILL", "PAY_ID");
			bill_type = new FieldInfo("CONTRACT_PAY_BILL", "BILL_TYPE");
			bill_number = new FieldInfo("CONTRACT_PAY_BILL", "BILL_NUMBER");
			bill_fee = new FieldInfo("CONTRACT_PAY_BILL", "BILL_FEE");
			remark = new FieldInfo("CONTRACT_PAY_BILL", "REMARK");
			delete_flag = new FieldInfo("CONTRACT_PAY_BILL", "DELETE_FLAG");
			bill_date = new FieldInfo("CONTRACT_PAY_BILL", "BILL_DATE");
			acceptor = new FieldInfo("CONTRACT_PAY_BILL", "ACCEPTOR");
			acceptor_account = new FieldInfo("CONTRACT_PAY_BILL", "ACCEPTOR_ACCOUNT");
			acceptor_bankname = new FieldInfo("CONTRACT_PAY_BILL", "ACCEPTOR_BANKNAME");
			acceptor_card = new FieldInfo("CONTRACT_PAY_BILL", "ACCEPTOR_CARD");
			bill_name = new FieldInfo("CONTRACT_PAY_BILL", "BILL_NAME");
			security_rate = new FieldInfo("CONTRACT_PAY_BILL", "SECURITY_RATE");
			security_money = new FieldInfo("CONTRACT_PAY_BILL", "SECURITY_MONEY");
			exposure_money = new FieldInfo("CONTRACT_PAY_BILL", "EXPOSURE_MONEY");
			poundage_rate = new FieldInfo("CONTRACT_PAY_BILL", "POUNDAGE_RATE");
			poundage_money = new FieldInfo("CONTRACT_PAY_BILL", "POUNDAGE_MONEY");
			businesstype = new FieldInfo("CONTRACT_PAY_BILL", "BUSINESSTYPE");
			typeno = new FieldInfo("CONTRACT_PAY_BILL", "TYPENO");
		}
	}
}
