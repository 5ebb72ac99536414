/*
 * Declares the read/write properties of a houses-client record, so callers can get and set them
 * without knowing the implementing class.
 */
namespace CostSys.DataAccess.Entities.HOUSES
{
	public partial interface IHOUSES_CLIENT
	{
		int HOUSES_CLIENT_ID { get; set; }
		string ID_TYPE { get; set; }
		string ID_CODE { get; set; }
		string CLIENT_NAME { get; set; }
		string CLIENT_GENDER { get; set; }
		string COME_FROM { get; set; }
		string FLAG { get; set; }
		string DELETE_FLAG { get; set; }
		int OPER_ID { get; set; }
		/// <summary>
		/// Times are plain strings here, so implementers and callers own any date format or
		/// parsing.
		/// </summary>
		string OPER_TIME { get; set; }
		string K2_FLAG { get; set; }
		string K2_TIME { get; set; }
	}
}
