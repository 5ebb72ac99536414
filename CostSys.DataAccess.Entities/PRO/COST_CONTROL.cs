/*
 * Maps a row of PRO_COST_CONTROL, linking an OBJ_ID, an ACCOUNT_ID and a CONTROL_ID, with flag,
 * type, K2_FLAG, K2_TIME and operator columns. As in the other entities, each setter writes its
 * backing field and then reports the column name to EntityState.FieldChange. The type initializer
 * runs once before first use and builds one FieldInfo for each of the eleven columns.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.SqlClient;
namespace CostSys.DataAccess.Entities.PRO
{
	///<summary>
	///成本控制额
	///</summary>
	[Serializable]
	public partial class COST_CONTROL : DataObject,ICOST_CONTROL
	{
		///<summary>
		///编号
		///</summary>
		public virtual int ID
		{
			get
			{
				return this.mID;
			}
			set
			{
				this.mID = value;
				// The field is written before FieldChange is called, so the new ID is already
				// stored when the change is reported. Equal values are not filtered out.
				this.EntityState.FieldChange("ID");
			}
		}
		///<summary>
		///删除标记
		///</summary>
		public virtual string DELETE_FLAG
		{
			get
			{
				return this.mDELETE_FLAG;
			}
			set
			{
				this.mDELETE_FLAG = value;
				this.EntityState.FieldChange("DELETE_FLAG");
			}
		}
		///<summary>
		///项目编号
		///</summary>
		public virtual int OBJ_ID
		{
			get
			{
				return this.mOBJ_ID;
			}
			set
			{
				this.mOBJ_ID = value;
				this.EntityState.FieldChange("OBJ_ID");
			}
		}
		///<summary>
		///成本科目ID
		///</summary>
		public virtual int ACCOUNT_ID
		{
			get
			{
				return this.mACCOUNT_ID;
			}
			set
			{
				this.mACCOUNT_ID = value;
				// ACCOUNT_ID is an int reference to another record; nothing here confirms that
				// such a record exists. Unset, it is 0.
				this.EntityState.FieldChange("ACCOUNT_ID");
			}
		}
		///<summary>
		///K2标志
		///</summary>
		public virtual string K2_FLAG
		{
			get
			{
				return this.mK2_FLAG;
			}
			set
			{
				this.mK2_FLAG = value;
				this.EntityState.FieldChange("K2_FLAG");
			}
		}
		///<summary>
		///K2时间
		///</summary>
		public virtual string K2_TIME
		{
			get
			{
				return this.mK2_TIME;
			}
			set
			{
				this.mK2_TIME = value;
				this.EntityState.FieldChange("K2_TIME");
			}
		}
		///<summary>
		///操作人ID
		///</summary>
		public virtual int OPER_ID
		{
			get
			{
				return this.mOPER_ID;
			}
			set
			{
				this.mOPER_ID = value;
				this.EntityState.FieldChange("OPER_ID");
			}
		}
		///<summary>
		///修改时间
		///</summary>
		public virtual string OPER_TIME
		{
			get
			{
				return this.mOPER_TIME;
			}
			set
			{
				this.mOPER_TIME = value;
				this.EntityState.FieldChange("OPER_TIME");
			}
		}
		///<summary>
		///控制目标ID
		///</summary>
		public virtual int CONTROL_ID
		{
			get
			{
				return this.mCONTROL_ID;
			}
			set
			{
				this.mCONTROL_ID = value;
				// CONTROL_ID, CONTROL_FLAG and CONTROL_TYPE are set separately. Changing
				// CONTROL_TYPE, for instance, leaves CONTROL_ID untouched and reports only
				// "CONTROL_TYPE".
				this.EntityState.FieldChange("CONTROL_ID");
			}
		}
		///<summary>
		///设置标识
		///</summary>
		public virtual string CONTROL_FLAG
		{
			get
			{
				return this.mCONTROL_FLAG;
			}
			set
			{
				this.mCONTROL_FLAG = value;
				// CONTROL_FLAG is a string, so any text or null is accepted. No set of allowed
				// values is enforced here.
				this.EntityState.FieldChange("CONTROL_FLAG");
			}
		}
		///<summary>
		///控制目标类型
		///</summary>
		public virtual string CONTROL_TYPE
		{
			get
			{
				return this.mCONTROL_TYPE;
			}
			set
			{
				this.mCONTROL_TYPE = value;
				this.EntityState.FieldChange("CONTROL_TYPE");
			}
		}
		/// <summary>
		/// Each FieldInfo uses PRO_COST_CONTROL as its table string. The column strings keep the
		/// uppercase spelling used by the setters, e.g. "K2_TIME" in both.
		/// </summary>
		static COST_CONTROL()
		{
			id = new FieldInfo("PRO_COST_CONTROL","ID");
			delete_flag = new FieldInfo("PRO_COST_CONTROL","DELETE_FLAG");
			obj_id = new FieldInfo("PRO_COST_CONTROL","OBJ_ID");
			account_id = new FieldInfo("PRO_COST_CONTROL","ACCOUNT_ID");
			k2_flag = new FieldInfo("PRO_COST_CONTROL","K2_FLAG");
			k2_time = new FieldInfo("PRO_COST_CONTROL","K2_TIME");
			oper_id = new FieldInfo("PRO_COST_CONTROL","OPER_ID");
			oper_time = new FieldInfo("PRO_COST_CONTROL","OPER_TIME");
			control_id = new FieldInfo("PRO_COST_CONTROL","CONTROL_ID");
			control_flag = new FieldInfo("PRO_COST_CONTROL","CONTROL_FLAG");
			control_type = new FieldInfo("PRO_COST_CONTROL","CONTROL_TYPE");

		}
	}
}
