/*
 * Maps a row of PRO_COST_BID, with BID_ID as its first column, an OBJ_ID link, a name, a
 * description and operator fields. Setters store into their backing fields and then name the
 * changed column to EntityState.FieldChange. The static constructor, run once before first use,
 * creates the seven FieldInfo objects for the table.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.SqlClient;
namespace CostSys.DataAccess.Entities.PRO
{
	///<summary>
	///成本标段
	///</summary>
	[Serializable]
	public partial class COST_BID : DataObject,ICOST_BID
	{
		///<summary>
		///标段id
		///</summary>
		public virtual int BID_ID
		{
			get
			{
				return this.mBID_ID;
			}
			set
			{
				this.mBID_ID = value;
				// The first property here is BID_ID rather than ID. Its FieldChange string is
				// "BID_ID", the same column string given to bid_id in the static constructor.
				this.EntityState.FieldChange("BID_ID");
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
				// OBJ_ID is stored as a bare int with no check. An unset value reads 0.
				this.EntityState.FieldChange("OBJ_ID");
			}
		}
		///<summary>
		///标段名称
		///</summary>
		public virtual string BID_NAME
		{
			get
			{
				return this.mBID_NAME;
			}
			set
			{
				this.mBID_NAME = value;
				this.EntityState.FieldChange("BID_NAME");
			}
		}
		///<summary>
		///标段说明
		///</summary>
		public virtual string BID_DESC
		{
			get
			{
				return this.mBID_DESC;
			}
			set
			{
				this.mBID_DESC = value;
				this.EntityState.FieldChange("BID_DESC");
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
				// OPER_ID and OPER_TIME are set independently. Assigning one neither fills nor
				// reports the other.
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
		/// <summary>
		/// Builds every FieldInfo with the table string PRO_COST_BID. Adding a property means
		/// adding both a FieldChange call and a line here with the same column string.
		/// </summary>
		static COST_BID()
		{
			bid_id = new FieldInfo("PRO_COST_BID","BID_ID");
			delete_flag = new FieldInfo("PRO_COST_BID","DELETE_FLAG");
			obj_id = new FieldInfo("PRO_COST_BID","OBJ_ID");
			bid_name = new FieldInfo("PRO_COST_BID","BID_NAME");
			bid_desc = new FieldInfo("PRO_COST_BID","BID_DESC");
			oper_id = new FieldInfo("PRO_COST_BID","OPER_ID");
			oper_time = new FieldInfo("PRO_COST_BID","OPER_TIME");

		}
	}
}
