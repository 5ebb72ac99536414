/*
 * Declares a person record grouped under HOUSES_CLIENT_ID, with type, name, CIDNO and phone as
 * strings, plus a delete flag and operator stamps.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.HOUSES
{
#region DataObject

	public partial interface ICLIENT
	{
		int ID
		{
			get;
			set;
		}
		int HOUSES_CLIENT_ID
		{
			get;
			set;
		}
		string TYPE
		{
			get;
			set;
		}
		string NAME
		{
			get;
			set;
		}
		string CIDNO
		{
			get;
			set;
		}
		string PHONE
		{
			get;
			set;
		}
		string DELETE_FLAG
		{
			get;
			set;
		}
		int OPER_ID
		{
			get;
			set;
		}
		string OPER_TIME
		{
			get;
			set;
		}
	}

#endregion

}
