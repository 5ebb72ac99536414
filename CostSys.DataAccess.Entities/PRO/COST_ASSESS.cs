/*
 * Maps one row of the PRO_COST_ASSESS table onto an object whose properties each read and write a
 * private backing field. Every setter stores the value first and then passes that property's
 * column name to EntityState.FieldChange, so the entity's state is told about each assignment by
 * column. The static constructor runs once, before the type is first used, and builds a FieldInfo
 * for each of the fourteen columns, pairing the shared table name with the column name. Getters
 * only return the stored field, and no setter checks or converts its input.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.SqlClient;
namespace CostSys.DataAccess.Entities.PRO
{
	///<summary>
	///评估表
	///</summary>
	[Serializable]
	public partial class COST_ASSESS : DataObject,ICOST_ASSESS
	{
		///<summary>
		///评估ID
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
				// FieldChange runs after mID already holds the new value. Its string "ID" matches
				// the column given to the id FieldInfo in the static constructor. Nothing compares
				// the old and new values, so assigning the same ID again still reports a change.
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
				// DELETE_FLAG is a free string. Any value, null included, is stored and reported
				// the same way.
				this.EntityState.FieldChange("DELETE_FLAG");
			}
		}
		///<summary>
		///目标ID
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
		///评估模板id
		///</summary>
		public virtual int ASSESS_ID
		{
			get
			{
				return this.mASSESS_ID;
			}
			set
			{
				this.mASSESS_ID = value;
				this.EntityState.FieldChange("ASSESS_ID");
			}
		}
		///<summary>
		///评估显示ID
		///</summary>
		public virtual string ASSESS_DISPLAY_ID
		{
			get
			{
				return this.mASSESS_DISPLAY_ID;
			}
			set
			{
				this.mASSESS_DISPLAY_ID = value;
				this.EntityState.FieldChange("ASSESS_DISPLAY_ID");
			}
		}
		///<summary>
		///评估名称
		///</summary>
		public virtual string ASSESS_NAME
		{
			get
			{
				return this.mASSESS_NAME;
			}
			set
			{
				this.mASSESS_NAME = value;
				this.EntityState.FieldChange("ASSESS_NAME");
			}
		}
		///<summary>
		///父节点ID
		///</summary>
		public virtual int ASSESS_PAR_ID
		{
			// ASSESS_PAR_ID is a plain int with no lookup behind it. On a new object it stays 0,
			// the int default, until it is set.
			get
			{
				return this.mASSESS_PAR_ID;
			}
			set
			{
				this.mASSESS_PAR_ID = value;
				this.EntityState.FieldChange("ASSESS_PAR_ID");
			}
		}
		///<summary>
		///分数
		///</summary>
		public virtual double SCORE
		{
			// SCORE is a double, so binary rounding applies. For example, assigning 0.1 + 0.2
			// stores 0.30000000000000004, not exactly 0.3.
			get
			{
				return this.mSCORE;
			}
			set
			{
				this.mSCORE = value;
				this.EntityState.FieldChange("SCORE");
			}
		}
		///<summary>
		///说明
		///</summary>
		public virtual string DESCRIPTION
		{
			get
			{
				return this.mDESCRIPTION;
			}
			set
			{
				this.mDESCRIPTION = value;
				this.EntityState.FieldChange("DESCRIPTION");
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
		///操作时间
		///</summary>
		public virtual string OPER_TIME
		{
			// OPER_TIME is typed as string, not DateTime, so the assigned text is stored and
			// reported without parsing.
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
		///是否最新
		///</summary>
		public virtual string IS_LAST
		{
			get
			{
				return this.mIS_LAST;
			}
			set
			{
				this.mIS_LAST = value;
				this.EntityState.FieldChange("IS_LAST");
			}
		}
		/// <summary>
		/// The runtime runs this type initializer once, before the first instance is created or any
		/// static member is read. Every FieldInfo below therefore exists before any other code of
		/// the type can use it.
		/// </summary>
		static COST_ASSESS()
		{
			id = new FieldInfo("PRO_COST_ASSESS","ID");
			delete_flag = new FieldInfo("PRO_COST_ASSESS","DELETE_FLAG");
			obj_id = new FieldInfo("PRO_COST_ASSESS","OBJ_ID");
			assess_id = new FieldInfo("PRO_COST_ASSESS","ASSESS_ID");
			assess_display_id = new FieldInfo("PRO_COST_ASSESS","ASSESS_DISPLAY_ID");
			assess_name = new FieldInfo("PRO_COST_ASSESS","ASSESS_NAME");
			assess_par_id = new FieldInfo("PRO_COST_ASSESS","ASSESS_PAR_ID");
			score = new FieldInfo("PRO_COST_ASSESS","SCORE");
			description = new FieldInfo("PRO_COST_ASSESS","DESCRIPTION");
			oper_id = new FieldInfo("PRO_COST_ASSESS","OPER_ID");
			oper_time = new FieldInfo("PRO_COST_ASSESS","OPER_TIME");
			k2_flag = new FieldInfo("PRO_COST_ASSESS","K2_FLAG");
			k2_time = new FieldInfo("PRO_COST_ASSESS","K2_TIME");
			// All fourteen entries share the first argument, PRO_COST_ASSESS. Each second argument
			// is the same string the matching setter passes to FieldChange.
			is_last = new FieldInfo("PRO_COST_ASSESS","IS_LAST");

		}
	}
}
