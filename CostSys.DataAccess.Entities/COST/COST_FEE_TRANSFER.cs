using Smark.Data.Mappings;
using Smark.Data;
using System.Xml.Serialization;
using System;

namespace CostSys.DataAccess.Entities.COST
{
	/// <summary>
	/// FEE_TRANSFER 
	/// </summary>
	[Serializable]
	public partial class FEE_TRANSFER : Smark.Data.Mappings.DataObject , CostSys.DataAccess.Entities.COST.IFEE_TRANSFER
	{
		public FEE_TRANSFER() : base() {}
		#region Basic Properties
		///<summary>
		///转款编号
		///</summary>
		public virtual int TRANSFER_ID{get{return mTRANSFER_ID;} set{mTRANSFER_ID=value;EntityState.FieldChange("TRANSFER_ID");}}
		///<summary>
		///转款单号
		///</summary>
		public virtual string TRANSFER_DISPLAY_ID{get{return mTRANSFER_DISPLAY_ID;} set{mTRANSFER_DISPLAY_ID=value;EntityState.FieldChange("TRANSFER_DISPLAY_ID");}}
		///<summary>
		///'0'	有效	
		///'1'	删除
		///</summary>
		public virtual string DELETE_FLAG{get{return mDELETE_FLAG;} set{mDELETE_FLAG=value;EntityState.FieldChange("DELETE_FLAG");}}
		///<summary>
		///转款项目编号
		///</summary>
		public virtual int IN_OBJ_ID{get{return mIN_OBJ_ID;} set{mIN_OBJ_ID=value;EntityState.FieldChange("IN_OBJ_ID");}}
		///<summary>
		///收款成本项目编号
		///</summary>
		public virtual int OUT_OBJ_ID{get{return mOUT_OBJ_ID;} set{mOUT_OBJ_ID=value;EntityState.FieldChange("OUT_OBJ_ID");}}
		///<summary>
		///手动填写的摘要
		///</summary>
		public virtual string DESCRIPTION{get{return mDESCRIPTION;} set{mDESCRIPTION=value;EntityState.FieldChange("DESCRIPTION");}}
		///<summary>
		///操作员标识
		///</summary>
		public virtual int OPER_ID{get{return mOPER_ID;} set{mOPER_ID=value;EntityState.FieldChange("OPER_ID");}}
		///<summary>
		///最后操作时间
		///</summary>
		public virtual string OPER_TIME{get{return mOPER_TIME;} set{mOPER_TIME=value;EntityState.FieldChange("OPER_TIME");}}
		///<summary>
		///已审核
		///已退回
		///已批准
		///已作废
		///</summary>
		public virtual string K2_FLAG{get{return mK2_FLAG;} set{mK2_FLAG=value;EntityState.FieldChange("K2_FLAG");}}
		///<summary>
		///纯数字
		///</summary>
		public virtual string K2_TIME{get{return mK2_TIME;} set{mK2_TIME=value;EntityState.FieldChange("K2_TIME");}}
		///<summary>
		///转入项目单号
		///</summary>
		public virtual string IN_OBJ_DISPLAY_ID{get{return mIN_OBJ_DISPLAY_ID;} set{mIN_OBJ_DISPLAY_ID=value;EntityState.FieldChange("IN_OBJ_DISPLAY_ID");}}
		///<summary>
		///转入项目名称
		///</summary>
		public virtual string IN_OBJ_DISPLAY_NAME{get{return mIN_OBJ_DISPLAY_NAME;} set{mIN_OBJ_DISPLAY_NAME=value;EntityState.FieldChange("IN_OBJ_DISPLAY_NAME");}}
		///<summary>
		///转出项目单号
		///</summary>
		public virtual string OUT_OBJ_DISPLAY_ID{get{return mOUT_OBJ_DISPLAY_ID;} set{mOUT_OBJ_DISPLAY_ID=value;EntityState.FieldChange("OUT_OBJ_DISPLAY_ID");}}
		///<summary>
		///转出项目名称
		///</summary>
		public virtual string OUT_OBJ_DISPLAY_NAME{get{return mOUT_OBJ_DISPLAY_NAME;} set{mOUT_OBJ_DISPLAY_NAME=value;EntityState.FieldChange("OUT_OBJ_DISPLAY_NAME");}}
		#endregion
		#region Private Fields
		// Field TRANSFER_ID:转款编号
		private int mTRANSFER_ID;
		// Field TRANSFER_DISPLAY_ID:转款单号
		private string mTRANSFER_DISPLAY_ID;
		// Field DELETE_FLAG:'0'	有效	
		//'1'	删除
		private string mDELETE_FLAG;
		// Field IN_OBJ_ID:转款项目编号
		private int mIN_OBJ_ID;
		// Field OUT_OBJ_ID:收款成本项目编号
		private int mOUT_OBJ_ID;
		// Field DESCRIPTION:手动填写的摘要
		private string mDESCRIPTION;
		// Field OPER_ID:操作员标识
		private int mOPER_ID;
		// Field OPER_TIME:最后操作时间
		private string mOPER_TIME;
		// Field K2_FLAG:已审核
		//已退回
		//已批准
		//已作废
		private string mK2_FLAG;
		// Field K2_TIME:
		//纯数字
		private string mK2_TIME;
		// Field IN_OBJ_DISPLAY_ID:转入项目单号
		private string mIN_OBJ_DISPLAY_ID;
		// Field IN_OBJ_DISPLAY_NAME:转入项目名称
		private string mIN_OBJ_DISPLAY_NAME;
		// Field OUT_OBJ_DISPLAY_ID:转出项目单号
		private string mOUT_OBJ_DISPLAY_ID;
		// Field OUT_OBJ_DISPLAY_NAME:转出项目名称
		private string mOUT_OBJ_DISPLAY_NAME;
		#endregion
		#region Static Fields

		/// <summary>
		/// Identifies the TRANSFER_ID field.
		/// </summary>
		public static Smark.Data.FieldInfo transfer_id = new Smark.Data.FieldInfo("T_FEE_TRANSFER","TRANSFER_ID");

		/// <summary>
		/// Identifies the TRANSFER_DISPLAY_ID field.
		/// </summary>
		public static Smark.Data.FieldInfo transfer_display_id = new Smark.Data.FieldInfo("T_FEE_TRANSFER","TRANSFER_DISPLAY_ID");

		/// <summary>
		/// Identifies the DELETE_FLAG field.
		/// </summary>
		public static Smark.Data.FieldInfo delete_flag = new Smark.Data.FieldInfo("T_FEE_TRANSFER","DELETE_FLAG");

		/// <summary>
		/// Identifies the IN_OBJ_ID field.
		/// </summary>
		public static Smark.Data.FieldInfo in_obj_id = new Smark.Data.FieldInfo("T_FEE_TRANSFER","IN_OBJ_ID");

		/// <summary>
		/// Identifies the OUT_OBJ_ID field.
		/// </summary>
		public static Smark.Data.FieldInfo out_obj_id = new Smark.Data.FieldInfo("T_FEE_TRANSFER","OUT_OBJ_ID");

		/// <summary>
		/// Identifies the DESCRIPTION field.
		/// </summary>
		public static Smark.Data.FieldInfo description = new Smark.Data.FieldInfo("T_FEE_TRANSFER","DESCRIPTION");

		/// <summary>
		/// Identifies the OPER_ID field.
		/// </summary>
		public static Smark.Data.FieldInfo oper_id = new Smark.Data.FieldInfo("T_FEE_TRANSFER","OPER_ID");

		/// <summary>
		/// Identifies the OPER_TIME field.
		/// </summary>
		public static Smark.Data.FieldInfo oper_time = new Smark.Data.FieldInfo("T_FEE_TRANSFER","OPER_TIME");

		/// <summary>
		/// Identifies the K2_FLAG field.
		/// </summary>
		public static Smark.Data.FieldInfo k2_flag = new Smark.Data.FieldInfo("T_FEE_TRANSFER","K2_FLAG");

		/// <summary>
		/// Identifies the K2_TIME field.
		/// </summary>
		public static Smark.Data.FieldInfo k2_time = new Smark.Data.FieldInfo("T_FEE_TRANSFER","K2_TIME");

		/// <summary>
		/// Identifies the IN_OBJ_DISPLAY_ID field.
		/// </summary>
		public static Smark.Data.FieldInfo in_obj_display_id = new Smark.Data.FieldInfo("T_FEE_TRANSFER","IN_OBJ_DISPLAY_ID");

		/// <summary>
		/// Identifies the IN_OBJ_DISPLAY_NAME field.
		/// </summary>
		public static Smark.Data.FieldInfo in_obj_display_name = new Smark.Data.FieldInfo("T_FEE_TRANSFER","IN_OBJ_DISPLAY_NAME");

		/// <summary>
		/// Identifies the OUT_OBJ_DISPLAY_ID field.
		/// </summary>
		public static Smark.Data.FieldInfo out_obj_display_id = new Smark.Data.FieldInfo("T_FEE_TRANSFER","OUT_OBJ_DISPLAY_ID");

		/// <summary>
		/// Identifies the OUT_OBJ_DISPLAY_NAME field.
		/// </summary>
		public static Smark.Data.FieldInfo out_obj_display_name = new Smark.Data.FieldInfo("T_FEE_TRANSFER","OUT_OBJ_DISPLAY_NAME");
		#endregion

	}
}
