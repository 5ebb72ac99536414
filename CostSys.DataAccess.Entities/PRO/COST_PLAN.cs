/*
 * Maps a row of PRO_COST_PLAN: a plan line for an OBJ_ID, TARGET_ID and ACCOUNT_ID, carrying
 * planned, expected, used and active amounts, a YT_ID, K2 fields and operator fields. Each setter
 * stores its value and then reports the column name to EntityState.FieldChange. The static
 * constructor creates the sixteen FieldInfo objects once, before first use. Amounts are held side
 * by side, and no property derives one from another.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.SqlClient;
namespace CostSys.DataAccess.Entities.PRO
{
	///<summary>
	///成本计划表
	///</summary>
	[Serializable]
	public partial class COST_PLAN : DataObject,ICOST_PLAN
	{
		///<summary>
		///流水号
		///</summary>
		public virtual int GLIDE_NO
		{
			get
			{
				return this.mGLIDE_NO;
			}
			set
			{
				this.mGLIDE_NO = value;
				// GLIDE_NO is this type's first column, not ID or PLAN_ID. The string "GLIDE_NO"
				// matches glide_no in the static constructor.
				this.EntityState.FieldChange("GLIDE_NO");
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
		///项目ID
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
		///项目目标ID
		///</summary>
		public virtual int TARGET_ID
		{
			get
			{
				return this.mTARGET_ID;
			}
			set
			{
				this.mTARGET_ID = value;
				this.EntityState.FieldChange("TARGET_ID");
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
				this.EntityState.FieldChange("ACCOUNT_ID");
			}
		}
		///<summary>
		///计划ID
		///</summary>
		public virtual int PLAN_ID
		{
			get
			{
				return this.mPLAN_ID;
			}
			set
			{
				this.mPLAN_ID = value;
				// PLAN_ID is a separate int from GLIDE_NO. Setting one leaves the other unchanged.
				this.EntityState.FieldChange("PLAN_ID");
			}
		}
		///<summary>
		///计划金额
		///</summary>
		public virtual double PLAN_SUM
		{
			get
			{
				return this.mPLAN_SUM;
			}
			set
			{
				this.mPLAN_SUM = value;
				// PLAN_SUM, EXPECT_SUM, USE_SUM and ACTIVE_SUM are independent doubles. For
				// example, raising USE_SUM from 300.0 to 450.0 changes neither PLAN_SUM nor any
				// remaining balance, because none is computed here.
				this.EntityState.FieldChange("PLAN_SUM");
			}
		}
		///<summary>
		///预计发生
		///</summary>
		public virtual double EXPECT_SUM
		{
			get
			{
				return this.mEXPECT_SUM;
			}
			set
			{
				this.mEXPECT_SUM = value;
				this.EntityState.FieldChange("EXPECT_SUM");
			}
		}
		///<summary>
		///备注
		///</summary>
		public virtual string REMARK
		{
			get
			{
				return this.mREMARK;
			}
			set
			{
				this.mREMARK = value;
				// REMARK is stored as given; null and empty text are both accepted.
				this.EntityState.FieldChange("REMARK");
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
		///操作帐号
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
		///使用额度
		///</summary>
		public virtual double USE_SUM
		{
			get
			{
				return this.mUSE_SUM;
			}
			set
			{
				this.mUSE_SUM = value;
				// USE_SUM reports only "USE_SUM". Other amounts are reported only when their own
				// setters run.
				this.EntityState.FieldChange("USE_SUM");
			}
		}
		///<summary>
		///已激活
		///</summary>
		public virtual double ACTIVE_SUM
		{
			get
			{
				return this.mACTIVE_SUM;
			}
			set
			{
				this.mACTIVE_SUM = value;
				this.EntityState.FieldChange("ACTIVE_SUM");
			}
		}
		///<summary>
		///额度调整ID
		///</summary>
		public virtual int YT_ID
		{
			get
			{
				return this.mYT_ID;
			}
			set
			{
				this.mYT_ID = value;
				// YT_ID is a bare int reference. It reads 0 until it is assigned.
				this.EntityState.FieldChange("YT_ID");
			}
		}
		/// <summary>
		/// Runs once before the type's first use and pairs PRO_COST_PLAN with each of the sixteen
		/// column strings used by the setters above.
		/// </summary>
		static COST_PLAN()
		{
			glide_no = new FieldInfo("PRO_COST_PLAN","GLIDE_NO");
			delete_flag = new FieldInfo("PRO_COST_PLAN","DELETE_FLAG");
			obj_id = new FieldInfo("PRO_COST_PLAN","OBJ_ID");
			target_id = new FieldInfo("PRO_COST_PLAN","TARGET_ID");
			account_id = new FieldInfo("PRO_COST_PLAN","ACCOUNT_ID");
			plan_id = new FieldInfo("PRO_COST_PLAN","PLAN_ID");
			plan_sum = new FieldInfo("PRO_COST_PLAN","PLAN_SUM");
			expect_sum = new FieldInfo("PRO_COST_PLAN","EXPECT_SUM");
			remark = new FieldInfo("PRO_COST_PLAN","REMARK");
			k2_flag = new FieldInfo("PRO_COST_PLAN","K2_FLAG");
			k2_time = new FieldInfo("PRO_COST_PLAN","K2_TIME");
			oper_id = new FieldInfo("PRO_COST_PLAN","OPER_ID");
			oper_time = new FieldInfo("PRO_COST_PLAN","OPER_TIME");
			use_sum = new FieldInfo("PRO_COST_PLAN","USE_SUM");
			active_sum = new FieldInfo("PRO_COST_PLAN","ACTIVE_SUM");
			yt_id = new FieldInfo("PRO_COST_PLAN","YT_ID");

		}
	}
}
