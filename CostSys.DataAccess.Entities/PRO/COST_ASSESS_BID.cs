/*
 * Maps a row of PRO_COST_ASSESS_BID: a score, its description, a status and two path strings, held
 * against a CHECK_ID and a BID_ID. Each setter saves the value to its backing field and then
 * passes the column name to EntityState.FieldChange. The static constructor builds one FieldInfo
 * per column, nine in all, for the same table.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.SqlClient;
namespace CostSys.DataAccess.Entities.PRO
{
	///<summary>
	///标段评估表
	///</summary>
	[Serializable]
	public partial class COST_ASSESS_BID : DataObject,ICOST_ASSESS_BID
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
				this.EntityState.FieldChange("ID");
			}
		}
		///<summary>
		///评估ID
		///</summary>
		public virtual int CHECK_ID
		{
			get
			{
				return this.mCHECK_ID;
			}
			set
			{
				this.mCHECK_ID = value;
				// CHECK_ID and BID_ID are plain ints that are never looked up here. Either one
				// stays 0 until it is assigned.
				this.EntityState.FieldChange("CHECK_ID");
			}
		}
		///<summary>
		///标段ID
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
		///分数
		///</summary>
		public virtual double SCORE
		{
			get
			{
				return this.mSCORE;
			}
			set
			{
				this.mSCORE = value;
				// The report follows the store into mSCORE. Assigning the same score twice reports
				// it twice, since no comparison is made.
				this.EntityState.FieldChange("SCORE");
			}
		}
		///<summary>
		///分数说明
		///</summary>
		public virtual string SCORE_DESC
		{
			get
			{
				return this.mSCORE_DESC;
			}
			set
			{
				this.mSCORE_DESC = value;
				this.EntityState.FieldChange("SCORE_DESC");
			}
		}
		///<summary>
		///状态
		///</summary>
		public virtual string STATUS
		{
			get
			{
				return this.mSTATUS;
			}
			set
			{
				this.mSTATUS = value;
				this.EntityState.FieldChange("STATUS");
			}
		}
		///<summary>
		///图片路径
		///</summary>
		public virtual string IMG_SRC
		{
			get
			{
				return this.mIMG_SRC;
			}
			set
			{
				// IMG_SRC and FILE_SRC are stored exactly as given. No path is checked, combined
				// or normalised in this type.
				this.mIMG_SRC = value;
				this.EntityState.FieldChange("IMG_SRC");
			}
		}
		///<summary>
		///文件路径
		///</summary>
		public virtual string FILE_SRC
		{
			get
			{
				return this.mFILE_SRC;
			}
			set
			{
				this.mFILE_SRC = value;
				this.EntityState.FieldChange("FILE_SRC");
			}
		}
		/// <summary>
		/// Runs once before the type's first use. Each column string here matches the one its
		/// setter passes to FieldChange; for example, "SCORE_DESC" appears in both places.
		/// </summary>
		static COST_ASSESS_BID()
		{
			id = new FieldInfo("PRO_COST_ASSESS_BID","ID");
			check_id = new FieldInfo("PRO_COST_ASSESS_BID","CHECK_ID");
			bid_id = new FieldInfo("PRO_COST_ASSESS_BID","BID_ID");
			delete_flag = new FieldInfo("PRO_COST_ASSESS_BID","DELETE_FLAG");
			score = new FieldInfo("PRO_COST_ASSESS_BID","SCORE");
			score_desc = new FieldInfo("PRO_COST_ASSESS_BID","SCORE_DESC");
			status = new FieldInfo("PRO_COST_ASSESS_BID","STATUS");
			img_src = new FieldInfo("PRO_COST_ASSESS_BID","IMG_SRC");
			file_src = new FieldInfo("PRO_COST_ASSESS_BID","FILE_SRC");

		}
	}
}
