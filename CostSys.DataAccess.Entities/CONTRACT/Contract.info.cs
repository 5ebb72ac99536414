/*
 * Maps one row of the CONTRACT_INFO table onto a Smark.Data DataObject. Every property setter
 * first stores the value in its backing field and then passes the column name to
 * EntityState.FieldChange, so each write is reported under that column's name, even when the value
 * has not changed. The static FieldInfo fields pair the table name with each column name. The
 * static constructor builds them once, before the type is first used, and then calls
 * InitFieldInfo_Partial. No value is parsed, converted or range-checked here: dates, flags and TAX
 * stay strings, the sums stay doubles, and the int columns accept any int.
 */
using System;
using System.Data;

using Smark.Data.Mapper;
using Smark.Data.Mapper.Attributes;

namespace CostSys.DataAccess.Entities.CONTRACT
{
	[Serializable]
	public partial class INFO : global::Smark.Data.Mappings.DataObject, IINFO 
	{
		#region Properties

		/// <summary>
		/// CONTRACT_INFO.C_GUID
		/// </summary>
		public virtual string C_GUID 
		{ 
			// The getter returns the stored field as is, with nothing loaded, defaulted or
			// converted on read, so a string property yields null if null was assigned.
			get{ return mC_GUID; } 
			// The value is assigned before FieldChange runs, so if that call throws, the new value
			// is already stored. The literal must stay equal to the column name used for c_guid in
			// the static constructor, because FieldChange receives nothing else to identify the
			// column.
			set{ mC_GUID = value; EntityState.FieldChange("C_GUID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_ID
		/// </summary>
		public virtual int CONTRACT_ID 
		{ 
			get{ return mCONTRACT_ID; } 
			// CONTRACT_ID is an int, so the setter takes 0 or negative numbers without complaint,
			// and nothing checks that the value is unique or positive.
			set{ mCONTRACT_ID = value; EntityState.FieldChange("CONTRACT_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_DISPLAY_ID
		/// </summary>
		public virtual string CONTRACT_DISPLAY_ID 
		{ 
			get{ return mCONTRACT_DISPLAY_ID; } 
			// No equality test comes before FieldChange, so assigning "A" twice reports the column
			// twice, and so does assigning the value it already holds.
			set{ mCONTRACT_DISPLAY_ID = value; EntityState.FieldChange("CONTRACT_DISPLAY_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.OBJ_ID
		/// </summary>
		public virtual int OBJ_ID 
		{ 
			// OBJ_ID is an int here but a string on OWNER_LINK, so comparing the two needs a
			// conversion such as int.Parse or ToString.
			get{ return mOBJ_ID; } 
			set{ mOBJ_ID = value; EntityState.FieldChange("OBJ_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.COMPANY_ID
		/// </summary>
		public virtual int COMPANY_ID 
		{ 
			get{ return mCOMPANY_ID; } 
			// Writing the backing field directly from inside the class would store the value
			// without calling FieldChange; only going through this setter gets the column
			// reported.
			set{ mCOMPANY_ID = value; EntityState.FieldChange("COMPANY_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_NAME
		/// </summary>
		public virtual string CONTRACT_NAME 
		{ 
			get{ return mCONTRACT_NAME; } 
			// A null, empty or whitespace name is stored unchanged, and nothing here checks its
			// length.
			set{ mCONTRACT_NAME = value; EntityState.FieldChange("CONTRACT_NAME"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_TYPE
		/// </summary>
		public virtual string CONTRACT_TYPE 
		{ 
			get{ return mCONTRACT_TYPE; } 
			// CONTRACT_TYPE is a free string with no list of allowed values, so a misspelt type is
			// stored and reported like a valid one.
			set{ mCONTRACT_TYPE = value; EntityState.FieldChange("CONTRACT_TYPE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERB_UNIT
		/// </summary>
		public virtual string PARTNERB_UNIT 
		{ 
			get{ return mPARTNERB_UNIT; } 
			// The B and C partner groups each have unit, person, card number and bank account
			// properties. Each setter updates only its own field, so filling one leaves the others
			// as they were.
			set{ mPARTNERB_UNIT = value; EntityState.FieldChange("PARTNERB_UNIT"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERB_PERSON
		/// </summary>
		public virtual string PARTNERB_PERSON 
		{ 
			get{ return mPARTNERB_PERSON; } 
			set{ mPARTNERB_PERSON = value; EntityState.FieldChange("PARTNERB_PERSON"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERC_UNIT
		/// </summary>
		public virtual string PARTNERC_UNIT 
		{ 
			get{ return mPARTNERC_UNIT; } 
			set{ mPARTNERC_UNIT = value; EntityState.FieldChange("PARTNERC_UNIT"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERC_PERSON
		/// </summary>
		public virtual string PARTNERC_PERSON 
		{ 
			get{ return mPARTNERC_PERSON; } 
			// Nothing requires the C partner fields to be set when the B ones are, so these
			// setters accept a row with only B data.
			set{ mPARTNERC_PERSON = value; EntityState.FieldChange("PARTNERC_PERSON"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_NATURE
		/// </summary>
		public virtual string CONTRACT_NATURE 
		{ 
			get{ return mCONTRACT_NATURE; } 
			// Because the property is virtual, a subclass can override it, and an override that
			// does not call this setter skips the FieldChange call.
			set{ mCONTRACT_NATURE = value; EntityState.FieldChange("CONTRACT_NATURE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.ISMAIN
		/// </summary>
		public virtual string ISMAIN 
		{ 
			get{ return mISMAIN; } 
			// ISMAIN is a string and MAIN_CONTRACT_ID is an int, and neither setter changes the
			// other, so keeping the two consistent is left to the caller.
			set{ mISMAIN = value; EntityState.FieldChange("ISMAIN"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.MAIN_CONTRACT_ID
		/// </summary>
		public virtual int MAIN_CONTRACT_ID 
		{ 
			get{ return mMAIN_CONTRACT_ID; } 
			// Any int is accepted here, including 0, and nothing checks that another CONTRACT_INFO
			// row has this id.
			set{ mMAIN_CONTRACT_ID = value; EntityState.FieldChange("MAIN_CONTRACT_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.NO_CONTRACT_FLAG
		/// </summary>
		public virtual string NO_CONTRACT_FLAG 
		{ 
			get{ return mNO_CONTRACT_FLAG; } 
			// Flag columns in this class are strings, so any text, null included, passes through,
			// and code reading them has to compare strings, not booleans.
			set{ mNO_CONTRACT_FLAG = value; EntityState.FieldChange("NO_CONTRACT_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_SUM
		/// </summary>
		public virtual double CONTRACT_SUM 
		{ 
			get{ return mCONTRACT_SUM; } 
			// CONTRACT_SUM is a double with no rounding or sign check. A value like 1234.5 is
			// stored exactly, while one like 0.1 carries binary floating-point rounding.
			set{ mCONTRACT_SUM = value; EntityState.FieldChange("CONTRACT_SUM"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.NOCOST_SUM
		/// </summary>
		public virtual double NOCOST_SUM 
		{ 
			get{ return mNOCOST_SUM; } 
			// The four sum properties are independent. Setting CONTRACT_SUM does not recompute
			// NOCOST_SUM, SUPPLY_SUM or USABLE_SUM, and no relation between them is enforced here.
			set{ mNOCOST_SUM = value; EntityState.FieldChange("NOCOST_SUM"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.SUPPLY_SUM
		/// </summary>
		public virtual double SUPPLY_SUM 
		{ 
			get{ return mSUPPLY_SUM; } 
			set{ mSUPPLY_SUM = value; EntityState.FieldChange("SUPPLY_SUM"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.USABLE_SUM
		/// </summary>
		public virtual double USABLE_SUM 
		{ 
			get{ return mUSABLE_SUM; } 
			// NaN and the infinities are accepted as well. Since NaN never equals itself, an
			// equality check on a NaN sum always fails.
			set{ mUSABLE_SUM = value; EntityState.FieldChange("USABLE_SUM"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_DATE
		/// </summary>
		public virtual string CONTRACT_DATE 
		{ 
			get{ return mCONTRACT_DATE; } 
			// CONTRACT_DATE is a string, so no date format is enforced. Two such strings sort as
			// dates only if both use the same fixed-width layout, for example year first with
			// zero-padded month and day.
			set{ mCONTRACT_DATE = value; EntityState.FieldChange("CONTRACT_DATE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PLAN_DESC
		/// </summary>
		public virtual string PLAN_DESC 
		{ 
			get{ return mPLAN_DESC; } 
			// PLAN_DESC is stored verbatim, line breaks included, and nothing trims or escapes it
			// before FieldChange.
			set{ mPLAN_DESC = value; EntityState.FieldChange("PLAN_DESC"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.K2_FLAG
		/// </summary>
		public virtual string K2_FLAG 
		{ 
			get{ return mK2_FLAG; } 
			// K2_FLAG and K2_TIME are set separately, and writing the flag does not stamp the
			// time, so a caller wanting both must set each one.
			set{ mK2_FLAG = value; EntityState.FieldChange("K2_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.K2_TIME
		/// </summary>
		public virtual string K2_TIME 
		{ 
			get{ return mK2_TIME; } 
			// K2_TIME keeps whatever timestamp text the caller passes, with no time zone or format
			// applied.
			set{ mK2_TIME = value; EntityState.FieldChange("K2_TIME"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.DELETE_FLAG
		/// </summary>
		public virtual string DELETE_FLAG 
		{ 
			get{ return mDELETE_FLAG; } 
			// The setter treats DELETE_FLAG like any other column: it stores the string and
			// reports "DELETE_FLAG".
			set{ mDELETE_FLAG = value; EntityState.FieldChange("DELETE_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.REMARK
		/// </summary>
		public virtual string REMARK 
		{ 
			get{ return mREMARK; } 
			// REMARK and ZC_REMARK are separate columns, and writing one never touches the other.
			set{ mREMARK = value; EntityState.FieldChange("REMARK"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.OPER_ID
		/// </summary>
		public virtual int OPER_ID 
		{ 
			get{ return mOPER_ID; } 
			// OPER_ID is an int while OPER_TIME is a string, and neither setter fills the other,
			// so both must be assigned for a write to carry both values.
			set{ mOPER_ID = value; EntityState.FieldChange("OPER_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.OPER_TIME
		/// </summary>
		public virtual string OPER_TIME 
		{ 
			get{ return mOPER_TIME; } 
			set{ mOPER_TIME = value; EntityState.FieldChange("OPER_TIME"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERA_UNIT
		/// </summary>
		public virtual string PARTNERA_UNIT 
		{ 
			get{ return mPARTNERA_UNIT; } 
			// The A partner group has only unit and person properties, unlike the B and C groups,
			// which also carry a card number and a bank account.
			set{ mPARTNERA_UNIT = value; EntityState.FieldChange("PARTNERA_UNIT"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERA_PERSON
		/// </summary>
		public virtual string PARTNERA_PERSON 
		{ 
			get{ return mPARTNERA_PERSON; } 
			set{ mPARTNERA_PERSON = value; EntityState.FieldChange("PARTNERA_PERSON"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_SUB_TYPE
		/// </summary>
		public virtual string CONTRACT_SUB_TYPE 
		{ 
			get{ return mCONTRACT_SUB_TYPE; } 
			// No check here ties CONTRACT_SUB_TYPE to CONTRACT_TYPE, so any pair of strings is
			// accepted.
			set{ mCONTRACT_SUB_TYPE = value; EntityState.FieldChange("CONTRACT_SUB_TYPE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PLAN_PAYFEE_DATE
		/// </summary>
		public virtual string PLAN_PAYFEE_DATE 
		{ 
			get{ return mPLAN_PAYFEE_DATE; } 
			// PLAN_PAYFEE_DATE is held as text like the other date columns, so an invalid date
			// such as a thirteenth month is stored without error.
			set{ mPLAN_PAYFEE_DATE = value; EntityState.FieldChange("PLAN_PAYFEE_DATE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.MID_ACCOUNT_ID
		/// </summary>
		public virtual int MID_ACCOUNT_ID 
		{ 
			get{ return mMID_ACCOUNT_ID; } 
			// MID_ACCOUNT_ID accepts any int, 0 and negatives included.
			set{ mMID_ACCOUNT_ID = value; EntityState.FieldChange("MID_ACCOUNT_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.GH_FLAG
		/// </summary>
		public virtual string GH_FLAG 
		{ 
			get{ return mGH_FLAG; } 
			set{ mGH_FLAG = value; EntityState.FieldChange("GH_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CROSS_FLAG
		/// </summary>
		public virtual string CROSS_FLAG 
		{ 
			get{ return mCROSS_FLAG; } 
			set{ mCROSS_FLAG = value; EntityState.FieldChange("CROSS_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.EXECUTE_FLAG
		/// </summary>
		public virtual string EXECUTE_FLAG 
		{ 
			get{ return mEXECUTE_FLAG; } 
			// Each flag setter reports only its own column, so setting GH_FLAG, CROSS_FLAG and
			// EXECUTE_FLAG one after another makes three separate FieldChange calls.
			set{ mEXECUTE_FLAG = value; EntityState.FieldChange("EXECUTE_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERB_CARD_NO
		/// </summary>
		public virtual string PARTNERB_CARD_NO 
		{ 
			get{ return mPARTNERB_CARD_NO; } 
			// Card numbers are strings, so leading zeros are kept, whereas an int or double would
			// drop them.
			set{ mPARTNERB_CARD_NO = value; EntityState.FieldChange("PARTNERB_CARD_NO"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERC_CARD_NO
		/// </summary>
		public virtual string PARTNERC_CARD_NO 
		{ 
			get{ return mPARTNERC_CARD_NO; } 
			set{ mPARTNERC_CARD_NO = value; EntityState.FieldChange("PARTNERC_CARD_NO"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.MAIN_CONTRACT_DISPLAY_ID
		/// </summary>
		public virtual string MAIN_CONTRACT_DISPLAY_ID 
		{ 
			get{ return mMAIN_CONTRACT_DISPLAY_ID; } 
			// MAIN_CONTRACT_DISPLAY_ID is a string separate from the int MAIN_CONTRACT_ID, and
			// setting one does not fill the other.
			set{ mMAIN_CONTRACT_DISPLAY_ID = value; EntityState.FieldChange("MAIN_CONTRACT_DISPLAY_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_PAGES
		/// </summary>
		public virtual int CONTRACT_PAGES 
		{ 
			get{ return mCONTRACT_PAGES; } 
			// CONTRACT_PAGES has no lower bound here, so 0 or a negative count is stored as given.
			set{ mCONTRACT_PAGES = value; EntityState.FieldChange("CONTRACT_PAGES"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.BANK_ACCOUNTB
		/// </summary>
		public virtual string BANK_ACCOUNTB 
		{ 
			get{ return mBANK_ACCOUNTB; } 
			// Bank account numbers are stored as strings with no format or checksum check.
			set{ mBANK_ACCOUNTB = value; EntityState.FieldChange("BANK_ACCOUNTB"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.BANK_ACCOUNTC
		/// </summary>
		public virtual string BANK_ACCOUNTC 
		{ 
			get{ return mBANK_ACCOUNTC; } 
			set{ mBANK_ACCOUNTC = value; EntityState.FieldChange("BANK_ACCOUNTC"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.NOPAY_FLAG
		/// </summary>
		public virtual string NOPAY_FLAG 
		{ 
			get{ return mNOPAY_FLAG; } 
			// NOPAY_FLAG, EFT_FLAG and REFUND_FLAG are independent strings, and setting one
			// neither clears nor checks the others.
			set{ mNOPAY_FLAG = value; EntityState.FieldChange("NOPAY_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.EFT_FLAG
		/// </summary>
		public virtual string EFT_FLAG 
		{ 
			get{ return mEFT_FLAG; } 
			set{ mEFT_FLAG = value; EntityState.FieldChange("EFT_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.REFUND_FLAG
		/// </summary>
		public virtual string REFUND_FLAG 
		{ 
			get{ return mREFUND_FLAG; } 
			set{ mREFUND_FLAG = value; EntityState.FieldChange("REFUND_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CREATE_K2_FLAG
		/// </summary>
		public virtual string CREATE_K2_FLAG 
		{ 
			get{ return mCREATE_K2_FLAG; } 
			// CREATE_K2_FLAG is a separate column from K2_FLAG, and each setter reports only its
			// own name.
			set{ mCREATE_K2_FLAG = value; EntityState.FieldChange("CREATE_K2_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PAYMENT_TYPE
		/// </summary>
		public virtual string PAYMENT_TYPE 
		{ 
			get{ return mPAYMENT_TYPE; } 
			set{ mPAYMENT_TYPE = value; EntityState.FieldChange("PAYMENT_TYPE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.CHANGE_FLAG
		/// </summary>
		public virtual string CHANGE_FLAG 
		{ 
			get{ return mCHANGE_FLAG; } 
			// Assigning CHANGE_FLAG only stores and reports this one column. Which other columns
			// changed is recorded by each of their own setters' FieldChange calls.
			set{ mCHANGE_FLAG = value; EntityState.FieldChange("CHANGE_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.ISPURCHASE
		/// </summary>
		public virtual string ISPURCHASE 
		{ 
			get{ return mISPURCHASE; } 
			// ISPURCHASE, PURCHASE_FLAG, PURCHASE_ID and PURCHASE_TYPE are four distinct columns,
			// and none of their setters changes another.
			set{ mISPURCHASE = value; EntityState.FieldChange("ISPURCHASE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PURCHASE_ID
		/// </summary>
		public virtual string PURCHASE_ID 
		{ 
			get{ return mPURCHASE_ID; } 
			// PURCHASE_ID is a string, unlike the int CONTRACT_ID, OBJ_ID and COMPANY_ID, so it
			// can hold non-numeric text.
			set{ mPURCHASE_ID = value; EntityState.FieldChange("PURCHASE_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.ISFRAME
		/// </summary>
		public virtual string ISFRAME 
		{ 
			get{ return mISFRAME; } 
			set{ mISFRAME = value; EntityState.FieldChange("ISFRAME"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.TEMP_FLAG
		/// </summary>
		public virtual string TEMP_FLAG 
		{ 
			get{ return mTEMP_FLAG; } 
			set{ mTEMP_FLAG = value; EntityState.FieldChange("TEMP_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PURCHASE_FLAG
		/// </summary>
		public virtual string PURCHASE_FLAG 
		{ 
			get{ return mPURCHASE_FLAG; } 
			set{ mPURCHASE_FLAG = value; EntityState.FieldChange("PURCHASE_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.DEPT
		/// </summary>
		public virtual string DEPT 
		{ 
			get{ return mDEPT; } 
			set{ mDEPT = value; EntityState.FieldChange("DEPT"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.LINKUSER
		/// </summary>
		public virtual string LINKUSER 
		{ 
			get{ return mLINKUSER; } 
			set{ mLINKUSER = value; EntityState.FieldChange("LINKUSER"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.LINKPHONE
		/// </summary>
		public virtual string LINKPHONE 
		{ 
			get{ return mLINKPHONE; } 
			// LINKPHONE is a string, so leading zeros, plus signs and separators are kept exactly
			// as typed.
			set{ mLINKPHONE = value; EntityState.FieldChange("LINKPHONE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PERIOD
		/// </summary>
		public virtual string PERIOD 
		{ 
			get{ return mPERIOD; } 
			// PERIOD is stored text and is not derived from BEGINDATE and ENDDATE, so setting the
			// dates leaves it unchanged.
			set{ mPERIOD = value; EntityState.FieldChange("PERIOD"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.BEGINDATE
		/// </summary>
		public virtual string BEGINDATE 
		{ 
			get{ return mBEGINDATE; } 
			// Both an empty string and null are accepted here and are kept distinct.
			set{ mBEGINDATE = value; EntityState.FieldChange("BEGINDATE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.ENDDATE
		/// </summary>
		public virtual string ENDDATE 
		{ 
			get{ return mENDDATE; } 
			// ENDDATE is not compared with BEGINDATE, so an end before the start is stored without
			// error.
			set{ mENDDATE = value; EntityState.FieldChange("ENDDATE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.WARNNING_FLAG
		/// </summary>
		public virtual string WARNNING_FLAG 
		{ 
			get{ return mWARNNING_FLAG; } 
			set{ mWARNNING_FLAG = value; EntityState.FieldChange("WARNNING_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.AMORTIZATION_FLAG
		/// </summary>
		public virtual string AMORTIZATION_FLAG 
		{ 
			get{ return mAMORTIZATION_FLAG; } 
			set{ mAMORTIZATION_FLAG = value; EntityState.FieldChange("AMORTIZATION_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.TAX
		/// </summary>
		public virtual string TAX 
		{ 
			get{ return mTAX; } 
			// TAX is a string while DEPOSIT and the sums are doubles, so using TAX in arithmetic
			// requires parsing it first.
			set{ mTAX = value; EntityState.FieldChange("TAX"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.DEPOSIT
		/// </summary>
		public virtual double DEPOSIT 
		{ 
			get{ return mDEPOSIT; } 
			// DEPOSIT takes any double, negatives included, with no rounding.
			set{ mDEPOSIT = value; EntityState.FieldChange("DEPOSIT"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.BILL_TYPE
		/// </summary>
		public virtual string BILL_TYPE 
		{ 
			get{ return mBILL_TYPE; } 
			// BILL_TYPE takes any text, and nothing in this class looks it up against a list of
			// codes.
			set{ mBILL_TYPE = value; EntityState.FieldChange("BILL_TYPE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.COST_ATTR
		/// </summary>
		public virtual string COST_ATTR 
		{ 
			get{ return mCOST_ATTR; } 
			set{ mCOST_ATTR = value; EntityState.FieldChange("COST_ATTR"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PURCHASE_TYPE
		/// </summary>
		public virtual string PURCHASE_TYPE 
		{ 
			get{ return mPURCHASE_TYPE; } 
			set{ mPURCHASE_TYPE = value; EntityState.FieldChange("PURCHASE_TYPE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.PROCESSID
		/// </summary>
		public virtual string PROCESSID 
		{ 
			get{ return mPROCESSID; } 
			// PROCESSID and ZC_PROCESSID are separate strings, and each setter reports only its
			// own column.
			set{ mPROCESSID = value; EntityState.FieldChange("PROCESSID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.ZC_PROCESSID
		/// </summary>
		public virtual string ZC_PROCESSID 
		{ 
			get{ return mZC_PROCESSID; } 
			set{ mZC_PROCESSID = value; EntityState.FieldChange("ZC_PROCESSID"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.ZC_SETTLEMENT_FEE
		/// </summary>
		public virtual double ZC_SETTLEMENT_FEE 
		{ 
			get{ return mZC_SETTLEMENT_FEE; } 
			// ZC_SETTLEMENT_FEE is a double like the other amounts and is not linked to
			// CONTRACT_SUM, so changing one leaves the other as it was.
			set{ mZC_SETTLEMENT_FEE = value; EntityState.FieldChange("ZC_SETTLEMENT_FEE"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.ZC_FLAG
		/// </summary>
		public virtual string ZC_FLAG 
		{ 
			get{ return mZC_FLAG; } 
			// Setting ZC_SETTLEMENT_FEE does not set ZC_FLAG, and none of the ZC columns updates
			// another.
			set{ mZC_FLAG = value; EntityState.FieldChange("ZC_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_INFO.ZC_REMARK
		/// </summary>
		public virtual string ZC_REMARK 
		{ 
			get{ return mZC_REMARK; } 
			// This is the last property. A new column needs a property with this same setter
			// pattern, a FieldInfo field and an assignment in the static constructor.
			set{ mZC_REMARK = value; EntityState.FieldChange("ZC_REMARK"); } 
		}

		#endregion

		#region Field Info
		/// <summary>
		/// Under the C# rules for partial methods, if no implementing declaration exists, the call
		/// to this method at the end of the static constructor has no effect.
		/// </summary>
		static partial void InitFieldInfo_Partial();
		
		/// <summary>
		/// CONTRACT_INFO.C_GUID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo c_guid;
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_id;
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_DISPLAY_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_display_id;
		
		/// <summary>
		/// CONTRACT_INFO.OBJ_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo obj_id;
		
		/// <summary>
		/// CONTRACT_INFO.COMPANY_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo company_id;
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_NAME
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_name;
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_TYPE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_type;
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERB_UNIT
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnerb_unit;
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERB_PERSON
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnerb_person;
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERC_UNIT
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnerc_unit;
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERC_PERSON
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnerc_person;
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_NATURE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_nature;
		
		/// <summary>
		/// CONTRACT_INFO.ISMAIN
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo ismain;
		
		/// <summary>
		/// CONTRACT_INFO.MAIN_CONTRACT_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo main_contract_id;
		
		/// <summary>
		/// CONTRACT_INFO.NO_CONTRACT_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo no_contract_flag;
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_SUM
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_sum;
		
		/// <summary>
		/// CONTRACT_INFO.NOCOST_SUM
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo nocost_sum;
		
		/// <summary>
		/// CONTRACT_INFO.SUPPLY_SUM
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo supply_sum;
		
		/// <summary>
		/// CONTRACT_INFO.USABLE_SUM
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo usable_sum;
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_DATE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_date;
		
		/// <summary>
		/// CONTRACT_INFO.PLAN_DESC
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo plan_desc;
		
		/// <summary>
		/// CONTRACT_INFO.K2_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo k2_flag;
		
		/// <summary>
		/// CONTRACT_INFO.K2_TIME
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo k2_time;
		
		/// <summary>
		/// CONTRACT_INFO.DELETE_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo delete_flag;
		
		/// <summary>
		/// CONTRACT_INFO.REMARK
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo remark;
		
		/// <summary>
		/// CONTRACT_INFO.OPER_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo oper_id;
		
		/// <summary>
		/// CONTRACT_INFO.OPER_TIME
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo oper_time;
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERA_UNIT
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnera_unit;
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERA_PERSON
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnera_person;
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_SUB_TYPE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_sub_type;
		
		/// <summary>
		/// CONTRACT_INFO.PLAN_PAYFEE_DATE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo plan_payfee_date;
		
		/// <summary>
		/// CONTRACT_INFO.MID_ACCOUNT_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo mid_account_id;
		
		/// <summary>
		/// CONTRACT_INFO.GH_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo gh_flag;
		
		/// <summary>
		/// CONTRACT_INFO.CROSS_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo cross_flag;
		
		/// <summary>
		/// CONTRACT_INFO.EXECUTE_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo execute_flag;
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERB_CARD_NO
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnerb_card_no;
		
		/// <summary>
		/// CONTRACT_INFO.PARTNERC_CARD_NO
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnerc_card_no;
		
		/// <summary>
		/// CONTRACT_INFO.MAIN_CONTRACT_DISPLAY_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo main_contract_display_id;
		
		/// <summary>
		/// CONTRACT_INFO.CONTRACT_PAGES
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_pages;
		
		/// <summary>
		/// CONTRACT_INFO.BANK_ACCOUNTB
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo bank_accountb;
		
		/// <summary>
		/// CONTRACT_INFO.BANK_ACCOUNTC
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo bank_accountc;
		
		/// <summary>
		/// CONTRACT_INFO.NOPAY_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo nopay_flag;
		
		/// <summary>
		/// CONTRACT_INFO.EFT_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo eft_flag;
		
		/// <summary>
		/// CONTRACT_INFO.REFUND_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo refund_flag;
		
		/// <summary>
		/// CONTRACT_INFO.CREATE_K2_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo create_k2_flag;
		
		/// <summary>
		/// CONTRACT_INFO.PAYMENT_TYPE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo payment_type;
		
		/// <summary>
		/// CONTRACT_INFO.CHANGE_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo change_flag;
		
		/// <summary>
		/// CONTRACT_INFO.ISPURCHASE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo ispurchase;
		
		/// <summary>
		/// CONTRACT_INFO.PURCHASE_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo purchase_id;
		
		/// <summary>
		/// CONTRACT_INFO.ISFRAME
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo isframe;
		
		/// <summary>
		/// CONTRACT_INFO.TEMP_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo temp_flag;
		
		/// <summary>
		/// CONTRACT_INFO.PURCHASE_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo purchase_flag;
		
		/// <summary>
		/// CONTRACT_INFO.DEPT
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo dept;
		
		/// <summary>
		/// CONTRACT_INFO.LINKUSER
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo linkuser;
		
		/// <summary>
		/// CONTRACT_INFO.LINKPHONE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo linkphone;
		
		/// <summary>
		/// CONTRACT_INFO.PERIOD
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo period;
		
		/// <summary>
		/// CONTRACT_INFO.BEGINDATE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo begindate;
		
		/// <summary>
		/// CONTRACT_INFO.ENDDATE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo enddate;
		
		/// <summary>
		/// CONTRACT_INFO.WARNNING_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo warnning_flag;
		
		/// <summary>
		/// CONTRACT_INFO.AMORTIZATION_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo amortization_flag;
		
		/// <summary>
		/// CONTRACT_INFO.TAX
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo tax;
		
		/// <summary>
		/// CONTRACT_INFO.BILL_TYPE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo bill_type;
		
		/// <summary>
		/// CONTRACT_INFO.DEPOSIT
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo deposit;
		
		/// <summary>
		/// CONTRACT_INFO.PURCHASE_TYPE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo purchase_type;
		
		/// <summary>
		/// CONTRACT_INFO.COST_ATTR
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo cost_attr;
		
		/// <summary>
		/// CONTRACT_INFO.PROCESSID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo processid;
		
		/// <summary>
		/// CONTRACT_INFO.ZC_PROCESSID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo zc_processid;
		
		/// <summary>
		/// CONTRACT_INFO.ZC_SETTLEMENT_FEE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo zc_settlement_fee;
		
		/// <summary>
		/// CONTRACT_INFO.ZC_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo zc_flag;
		
		/// <summary>
		/// CONTRACT_INFO.ZC_REMARK
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo zc_remark;

	#endregion

		/// <summary>
		/// Runs once, before the first use of INFO's static members or the creation of the first
		/// instance. Static readonly fields can be assigned only here or in their initializers, so
		/// every new FieldInfo must be created in this body.
		/// </summary>
		static INFO()
		{
			// Each FieldInfo is built from the table name and the column name. The table literal
			// is repeated on every line, so renaming the table means changing all of them.
			c_guid = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "C_GUID");
			contract_id = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CONTRACT_ID");
			contract_display_id = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CONTRACT_DISPLAY_ID");
			obj_id = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "OBJ_ID");
			company_id = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "COMPANY_ID");
			contract_name = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CONTRACT_NAME");
			contract_type = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CONTRACT_TYPE");
			partnerb_unit = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PARTNERB_UNIT");
			partnerb_person = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PARTNERB_PERSON");
			partnerc_unit = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PARTNERC_UNIT");
			partnerc_person = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PARTNERC_PERSON");
			contract_nature = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CONTRACT_NATURE");
			ismain = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "ISMAIN");
			main_contract_id = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "MAIN_CONTRACT_ID");
			no_contract_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "NO_CONTRACT_FLAG");
			// The column names here match the setters' FieldChange literals, for example both use
			// "CONTRACT_SUM", so a column renamed in one place must be renamed in the other.
			contract_sum = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CONTRACT_SUM");
			nocost_sum = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "NOCOST_SUM");
			supply_sum = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "SUPPLY_SUM");
			usable_sum = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "USABLE_SUM");
			contract_date = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CONTRACT_DATE");
			plan_desc = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PLAN_DESC");
			k2_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "K2_FLAG");
			k2_time = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "K2_TIME");
			delete_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "DELETE_FLAG");
			remark = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "REMARK");
			oper_id = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "OPER_ID");
			oper_time = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "OPER_TIME");
			partnera_unit = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PARTNERA_UNIT");
			partnera_person = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PARTNERA_PERSON");
			contract_sub_type = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CONTRACT_SUB_TYPE");
			plan_payfee_date = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PLAN_PAYFEE_DATE");
			mid_account_id = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "MID_ACCOUNT_ID");
			gh_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "GH_FLAG");
			cross_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CROSS_FLAG");
			execute_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "EXECUTE_FLAG");
			partnerb_card_no = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PARTNERB_CARD_NO");
			partnerc_card_no = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PARTNERC_CARD_NO");
			// Column names are passed in upper case exactly as in the setters, and nothing here
			// changes their case.
			main_contract_display_id = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "MAIN_CONTRACT_DISPLAY_ID");
			contract_pages = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CONTRACT_PAGES");
			bank_accountb = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "BANK_ACCOUNTB");
			bank_accountc = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "BANK_ACCOUNTC");
			nopay_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "NOPAY_FLAG");
			eft_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "EFT_FLAG");
			refund_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "REFUND_FLAG");
			create_k2_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CREATE_K2_FLAG");
			payment_type = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PAYMENT_TYPE");
			change_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "CHANGE_FLAG");
			ispurchase = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "ISPURCHASE");
			purchase_id = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PURCHASE_ID");
			isframe = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "ISFRAME");
			temp_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "TEMP_FLAG");
			purchase_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PURCHASE_FLAG");
			dept = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "DEPT");
			linkuser = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "LINKUSER");
			linkphone = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "LINKPHONE");
			period = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PERIOD");
			begindate = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "BEGINDATE");
			enddate = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "ENDDATE");
			warnning_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "WARNNING_FLAG");
			amortization_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "AMORTIZATION_FLAG");
			// These three follow the field declarations rather than the property order (TAX,
			// DEPOSIT, BILL_TYPE). No FieldInfo depends on another, so either order works.
			tax = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "TAX");
			bill_type = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "BILL_TYPE");
			deposit = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "DEPOSIT");
			purchase_type = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PURCHASE_TYPE");
			cost_attr = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "COST_ATTR");
			processid = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "PROCESSID");
			zc_processid = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "ZC_PROCESSID");
			zc_settlement_fee = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "ZC_SETTLEMENT_FEE");
			zc_flag = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "ZC_FLAG");
			// After this last assignment, every FieldInfo field declared above holds a new
			// instance.
			zc_remark = new global::Smark.Data.FieldInfo("CONTRACT_INFO", "ZC_REMARK");

			// Called last so that any partial implementation sees all FieldInfo fields already
			// built; moving it above the assignments would expose null fields to it.
			InitFieldInfo_Partial();
		}
	}
}
