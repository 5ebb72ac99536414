/*
 * Maps one row of the CONTRACT_OWNER_LINK table onto a Smark.Data DataObject in the same way as
 * INFO. Each setter stores its value and then passes the column name to EntityState.FieldChange,
 * and the static constructor builds one FieldInfo per column before calling InitFieldInfo_Partial.
 * OBJ_ID, CONTRACT_ID and CONTRACT_CHANGE_ID are strings here, while INFO declares OBJ_ID and
 * CONTRACT_ID as ints, so joining the two classes needs a conversion.
 */
using System;
using System.Data;

using Smark.Data.Mapper;
using Smark.Data.Mapper.Attributes;

namespace CostSys.DataAccess.Entities.CONTRACT
{
	[Serializable]
	public partial class OWNER_LINK : global::Smark.Data.Mappings.DataObject, IOWNER_LINK 
	{
		#region Properties

		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_LINK_ID
		/// </summary>
		public virtual int CONTRACT_LINK_ID 
		{ 
			// CONTRACT_LINK_ID and OPER_ID are the only int properties, while OBJ_ID, CONTRACT_ID
			// and CONTRACT_CHANGE_ID are strings.
			get{ return mCONTRACT_LINK_ID; } 
			// As in INFO, no equality test comes first, so re-assigning the current value still
			// calls FieldChange.
			set{ mCONTRACT_LINK_ID = value; EntityState.FieldChange("CONTRACT_LINK_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_LINK_DISPLAY_ID
		/// </summary>
		public virtual string CONTRACT_LINK_DISPLAY_ID 
		{ 
			// The display id and name are free strings, and null or empty values are stored as
			// given.
			get{ return mCONTRACT_LINK_DISPLAY_ID; } 
			set{ mCONTRACT_LINK_DISPLAY_ID = value; EntityState.FieldChange("CONTRACT_LINK_DISPLAY_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_LINK_NAME
		/// </summary>
		public virtual string CONTRACT_LINK_NAME 
		{ 
			get{ return mCONTRACT_LINK_NAME; } 
			set{ mCONTRACT_LINK_NAME = value; EntityState.FieldChange("CONTRACT_LINK_NAME"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.OBJ_ID
		/// </summary>
		public virtual string OBJ_ID 
		{ 
			get{ return mOBJ_ID; } 
			// A number such as 42 must be passed as "42"; the setter neither parses the string nor
			// checks that it is numeric.
			set{ mOBJ_ID = value; EntityState.FieldChange("OBJ_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_ID
		/// </summary>
		public virtual string CONTRACT_ID 
		{ 
			get{ return mCONTRACT_ID; } 
			// Because CONTRACT_ID is a string here and an int on INFO, a match depends on
			// formatting: "007" and 7 name the same number only after parsing.
			set{ mCONTRACT_ID = value; EntityState.FieldChange("CONTRACT_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_CHANGE_ID
		/// </summary>
		public virtual string CONTRACT_CHANGE_ID 
		{ 
			get{ return mCONTRACT_CHANGE_ID; } 
			// CONTRACT_CHANGE_ID may be null or empty, and nothing requires it to be set alongside
			// CONTRACT_ID.
			set{ mCONTRACT_CHANGE_ID = value; EntityState.FieldChange("CONTRACT_CHANGE_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.PARTNERA_UNIT
		/// </summary>
		public virtual string PARTNERA_UNIT 
		{ 
			get{ return mPARTNERA_UNIT; } 
			set{ mPARTNERA_UNIT = value; EntityState.FieldChange("PARTNERA_UNIT"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.PARTNERB_UNIT
		/// </summary>
		public virtual string PARTNERB_UNIT 
		{ 
			get{ return mPARTNERB_UNIT; } 
			// Only the A and B partner units exist here, with no person, card or bank fields.
			set{ mPARTNERB_UNIT = value; EntityState.FieldChange("PARTNERB_UNIT"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.SPONSOR
		/// </summary>
		public virtual string SPONSOR 
		{ 
			get{ return mSPONSOR; } 
			set{ mSPONSOR = value; EntityState.FieldChange("SPONSOR"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.SPONSOR_DATE
		/// </summary>
		public virtual string SPONSOR_DATE 
		{ 
			get{ return mSPONSOR_DATE; } 
			// SPONSOR_DATE is text, so no date format or range is enforced.
			set{ mSPONSOR_DATE = value; EntityState.FieldChange("SPONSOR_DATE"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.PROFESSIONAL
		/// </summary>
		public virtual string PROFESSIONAL 
		{ 
			get{ return mPROFESSIONAL; } 
			set{ mPROFESSIONAL = value; EntityState.FieldChange("PROFESSIONAL"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.FUTURE_SUM
		/// </summary>
		public virtual double FUTURE_SUM 
		{ 
			get{ return mFUTURE_SUM; } 
			// FUTURE_SUM takes any double, negatives and NaN included, without rounding.
			set{ mFUTURE_SUM = value; EntityState.FieldChange("FUTURE_SUM"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.K2_FLAG
		/// </summary>
		public virtual string K2_FLAG 
		{ 
			get{ return mK2_FLAG; } 
			set{ mK2_FLAG = value; EntityState.FieldChange("K2_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.K2_TIME
		/// </summary>
		public virtual string K2_TIME 
		{ 
			get{ return mK2_TIME; } 
			// K2_FLAG and K2_TIME are set separately, as on INFO, and writing one does not fill
			// the other.
			set{ mK2_TIME = value; EntityState.FieldChange("K2_TIME"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.DELETE_FLAG
		/// </summary>
		public virtual string DELETE_FLAG 
		{ 
			get{ return mDELETE_FLAG; } 
			// DELETE_FLAG is handled like any other string column: it is stored, then reported by
			// name.
			set{ mDELETE_FLAG = value; EntityState.FieldChange("DELETE_FLAG"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.OPER_ID
		/// </summary>
		public virtual int OPER_ID 
		{ 
			get{ return mOPER_ID; } 
			set{ mOPER_ID = value; EntityState.FieldChange("OPER_ID"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.OPER_TIME
		/// </summary>
		public virtual string OPER_TIME 
		{ 
			get{ return mOPER_TIME; } 
			set{ mOPER_TIME = value; EntityState.FieldChange("OPER_TIME"); } 
		}
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.REMARK
		/// </summary>
		public virtual string REMARK 
		{ 
			get{ return mREMARK; } 
			// This is the last property. A new column needs a property, a FieldInfo field and an
			// assignment in the static constructor.
			set{ mREMARK = value; EntityState.FieldChange("REMARK"); } 
		}

		#endregion

		#region Field Info
		/// <summary>
		/// Under the C# partial-method rules, if no implementing declaration exists, the call at
		/// the end of the static constructor has no effect.
		/// </summary>
		static partial void InitFieldInfo_Partial();
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_LINK_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_link_id;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_LINK_DISPLAY_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_link_display_id;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_LINK_NAME
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_link_name;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.OBJ_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo obj_id;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_id;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.CONTRACT_CHANGE_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo contract_change_id;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.PARTNERA_UNIT
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnera_unit;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.PARTNERB_UNIT
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo partnerb_unit;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.SPONSOR
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo sponsor;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.SPONSOR_DATE
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo sponsor_date;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.PROFESSIONAL
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo professional;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.FUTURE_SUM
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo future_sum;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.K2_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo k2_flag;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.K2_TIME
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo k2_time;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.DELETE_FLAG
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo delete_flag;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.OPER_ID
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo oper_id;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.OPER_TIME
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo oper_time;
		
		/// <summary>
		/// CONTRACT_OWNER_LINK.REMARK
		/// </summary>
		public static readonly global::Smark.Data.FieldInfo remark;

	#endregion

		/// <summary>
		/// Runs once before the first use of OWNER_LINK. The static readonly FieldInfo fields can
		/// be assigned only here or in their initializers.
		/// </summary>
		static OWNER_LINK()
		{
			// Every line repeats the table literal CONTRACT_OWNER_LINK, which differs from INFO's
			// CONTRACT_INFO, so lines copied between the two classes need the table name changed.
			contract_link_id = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "CONTRACT_LINK_ID");
			contract_link_display_id = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "CONTRACT_LINK_DISPLAY_ID");
			contract_link_name = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "CONTRACT_LINK_NAME");
			obj_id = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "OBJ_ID");
			contract_id = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "CONTRACT_ID");
			contract_change_id = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "CONTRACT_CHANGE_ID");
			partnera_unit = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "PARTNERA_UNIT");
			partnerb_unit = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "PARTNERB_UNIT");
			sponsor = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "SPONSOR");
			sponsor_date = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "SPONSOR_DATE");
			professional = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "PROFESSIONAL");
			future_sum = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "FUTURE_SUM");
			k2_flag = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "K2_FLAG");
			k2_time = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "K2_TIME");
			delete_flag = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "DELETE_FLAG");
			oper_id = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "OPER_ID");
			oper_time = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "OPER_TIME");
			// The column names here match the FieldChange literals in the setters, and renaming
			// one requires renaming the other.
			remark = new global::Smark.Data.FieldInfo("CONTRACT_OWNER_LINK", "REMARK");

			// Called after all eighteen fields are assigned, so a partial implementation never
			// sees a null FieldInfo.
			InitFieldInfo_Partial();
		}
	}
}
