/*
 * Maps one row of table BAS_VERSION with three string columns: VERSION_NO, CREATE_DATE and STATUS.
 * Every setter stores the value and then reports the column through EntityState.FieldChange. The
 * static constructor pairs each column with "BAS_VERSION" in a FieldInfo.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using Smark.Data;
using Smark.Data.Mappings;
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier
// ReSharper disable ConvertPropertyToExpressionBody 

namespace CostSys.DataAccess.Entities.BAS
{
	[Serializable()]
	public partial class VERSION : global::Smark.Data.Mappings.DataObject, global::CostSys.DataAccess.Entities.BAS.IVERSION
	{
		public virtual string VERSION_NO
		{
			get { return this.mVERSION_NO; }
			set
			{
				this.mVERSION_NO = value;
				EntityState.FieldChange("VERSION_NO");
			}
		}
		/// <summary>
		/// CREATE_DATE is held as text, so no date parsing or validation occurs here.
		/// </summary>
		public virtual string CREATE_DATE
		{
			get { return this.mCREATE_DATE; }
			set
			{
				this.mCREATE_DATE = value;
				EntityState.FieldChange("CREATE_DATE");
			}
		}
		public virtual string STATUS
		{
			get { return this.mSTATUS; }
			set
			{
				this.mSTATUS = value;
				EntityState.FieldChange("STATUS");
			}
		}

	    /// <summary>
	    /// Unlike most classes in this namespace, this one has no integer key column; all three
	    /// FieldInfo entries are strings.
	    /// </summary>
	    static VERSION()
	    {
	        version_no = new FieldInfo("BAS_VERSION", "VERSION_NO");
	        create_date = new FieldInfo("BAS_VERSION", "CREATE_DATE");
	        status = new FieldInfo("BAS_VERSION", "STATUS");
	    }
	}
}
