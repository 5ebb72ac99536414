/*
 * Declares a message entry: a GLIDE_NO key, SEE_FLAG, content, IMG_INDEX as a string, the sender
 * as an int id, and a delete flag.
 */
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.MSG
{
#region DataObject

	public partial interface ICENTER
	{
		int GLIDE_NO
		{
			get;
			set;
		}
		string SEE_FLAG
		{
			get;
			set;
		}
		string MSG_CONTENT
		{
			get;
			set;
		}
		string IMG_INDEX
		{
			get;
			set;
		}
		int SEND_PERSON
		{
			get;
			set;
		}
		string DELETE_FLAG
		{
			get;
			set;
		}
	}

#endregion

}
